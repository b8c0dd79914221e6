/*
 * Guard checks for PD ports: one throws when the port is PD5, the other throws unless the port is
 * among the caller's allowed ports.
 */
using System.Linq;
using CLIQAPI.Exceptions.LocalPD;
using CLIQAPI.Exceptions.Others;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.Conversions;

namespace CommandsBase
{
    public static class CLIQAPICommandsBase
    {
        public static void CheckFunctionNotAvailablePD(CLIQAPIPDPort pdPort, string functionName)
        {
            if (pdPort == CLIQAPIPDPort.PD5) throw new CLIQAPILocalPDFunctionNotAvailableException(functionName, null);
        }

        public static void CheckPDPorts(CLIQAPIPDPort pdPort, string functionName = "", params CLIQAPIPDPort[] allowedPDPorts)
        {
            int allowedPDPortsCount = allowedPDPorts.Count();

            // A linear scan returns at the first match; with no allowed ports given, every port
            // falls through to the exception.
            for (int i = 0; i < allowedPDPortsCount; i++)
            {
                if (pdPort == allowedPDPorts[i]) return;
            }

            throw new CLIQAPICommandNotAllowedInPDPortException(CLIQAPIConversions.CLIQAPIPDPortToByte(pdPort), functionName, null);
        }
    }
}
