/*
 * Adds Refresh to the async command, mirroring what ICommandBase adds to ICommand.
 */
namespace Interfaces.Commands
{
    public interface IRefreshableCommandAsync : ICommandAsync
    {
        void Refresh();
    }
}
