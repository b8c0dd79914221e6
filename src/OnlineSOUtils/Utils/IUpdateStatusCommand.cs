/*
 * Declares a command that is run through a parameterless Execute returning nothing.
 */
namespace OnlineSOUtils.Utils
{
    public interface IUpdateStatusCommand
    {
        void Execute();
    }
}
