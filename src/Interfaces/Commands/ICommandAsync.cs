/*
 * A command that also offers an awaitable ExecuteAsync, taking the same untyped parameter as
 * ICommand.Execute.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Interfaces.Commands
{
    public interface ICommandAsync : ICommand
    {
        Task ExecuteAsync(Object parameter);
    }
}
