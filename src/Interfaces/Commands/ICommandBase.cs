/*
 * A command that adds a parameterless Refresh method beside the standard ICommand members.
 */
using System.Windows.Input;

namespace Interfaces.Commands
{
    public interface ICommandBase : ICommand
    {
        void Refresh();
    }
}
