/*
 * Customer hook for checked custom commands: fills answer and code, returns success.
 */
namespace ClientCLIQAPIs
{
    public interface IClientCLIQAPICustomCommandProcessorDispatcher
    {
        bool DispatchCustomCommand(ref byte[] commandAnswer, ref int result, byte[] command);
    }
}
