/*
 * Declares a single awaitable SaveSystem operation with no arguments.
 */
using System.Threading.Tasks;

namespace Interfaces.Actions.SystemActions
{
    public interface ISaveSystemActions
    {
        Task SaveSystem();
    }
}
