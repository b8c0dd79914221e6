/*
 * Pairs an ICommand with a command parameter object.
 */
using System.Windows.Input;

namespace Interfaces.UI.ContextOptions
{
    public interface IContextOptionCommand
    {
        ICommand Command { get; set; }

        object CommandParameter { get; set; }
    }
}
