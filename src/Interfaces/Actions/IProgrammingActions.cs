/*
 * Declares two awaited actions that open the combined programming card for CLIQGo and for CWM.
 */
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface IProgrammingActions
    {
        Task ShowCLIQGoCombinedProgrammingCard();
        Task ShowCWMCombinedProgrammingCard();
    }
}
