/*
 * Sends one query and returns the response directly, with no error code as in ICliqComPortManager.
 */
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics
{
    public interface ICliqDevice
    {
        CLIQAPIResponseCommand SendCommand(CLIQAPIQueryCommand query);
    }
}
