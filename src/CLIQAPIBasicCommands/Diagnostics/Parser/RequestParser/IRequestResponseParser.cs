/*
 * Declares parsing of request-command responses into version, diagnostic, presence and downloader
 * entities.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPI.Types.Communication;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.RequestParser
{
    public interface IRequestResponseParser
    {
        RequestVersionEntity ParseRequestVersionResponse(CLIQAPIResponseCommand response);
        /// <summary>
        /// Only the diagnostic reply also needs the element's port type.
        /// </summary>
        RequestDiagnosticEntity ParseRequestDiagnosticResponse(CLIQAPIResponseCommand response, CLIQAPIPDPort elementType);
        RequestPresenceEntity ParseRequestPresenceResponse(CLIQAPIResponseCommand response);
        RequestDownloaderEntity ParseRequestDownloaderResponse(CLIQAPIResponseCommand response);
    }
}
