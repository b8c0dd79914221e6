/*
 * Mirrors the static ComPortManager call: query in, response by ref, integer error code returned.
 */
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics
{
    public interface ICliqComPortManager
    {
        int SendAndReceiveCommand(CLIQAPIQueryCommand query, ref CLIQAPIResponseCommand response);
    }
}
