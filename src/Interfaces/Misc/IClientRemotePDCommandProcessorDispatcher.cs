/*
 * Answer bytes return via ref; the method's own result is one byte.
 */
namespace Interfaces.Misc
{
    public interface IClientRemotePDCommandProcessorDispatcher
    {
        byte DispatchRemotePDCommand(ref byte[] commandAnswer, byte[] command);
    }
}
