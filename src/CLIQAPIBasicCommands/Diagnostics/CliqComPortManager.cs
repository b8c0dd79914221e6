/*
 * Wraps the static ComPortManager.SendAndReceiveCommand behind ICliqComPortManager, passing query
 * and response straight through and returning its integer result.
 */
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIComPortManager;

namespace CLIQAPIBasicCommands.Diagnostics
{
    public class CliqComPortManager : ICliqComPortManager
    {
        public int SendAndReceiveCommand(CLIQAPIQueryCommand query, ref CLIQAPIResponseCommand response)
        {
            return CLIQAPIComPortManager.ComPortManager.SendAndReceiveCommand(query, ref response);
        }
    }
}
