/*
 * Declares two diagnostic calls: an asynchronous fetch of a SIQ file for a system as raw bytes,
 * and a synchronous run of a protected command that returns the server's reply.
 */
using System.Threading.Tasks;
using OnlineSOs.Replies.Diagnostics;
using CLIQAPI.Types.Communication;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IDiagnosticsTransceiverDispatcher
    {
        Task<byte[]> GetSIQFileAsync(int idInstallation, int idSystem);

        ExecuteProtectedCommandsServerReply ExecuteProtectedCommand(ProtectedCommandDto protectedCommand);
      
    }
}
