/*
 * Customer hook for checked remote PD commands: fills answer, returns code, zero meaning success.
 */
namespace ClientCLIQAPIs
{
    public interface IClientCLIQAPIRemotePDCommandProcessorDispatcher
    {
        byte DispatchRemotePDCommand(ref byte[] commandAnswer, byte[] command);
    }
}
