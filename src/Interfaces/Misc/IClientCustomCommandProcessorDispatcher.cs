/*
 * Answer bytes and an int result come back through ref parameters.
 */
namespace Interfaces.Misc
{
    public interface IClientCustomCommandProcessorDispatcher
    {
        bool DispatchCustomCommand(ref byte[] commandAnswer, ref int result, byte[] command);
    }
}
