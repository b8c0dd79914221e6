/*
 * Sends one query through the COM port manager and turns a nonzero result code into an
 * ExecuteCommandException that carries the query's CMD byte.
 */
using CLIQAPI.Utils.QueryAndResponse;
using CustomExceptions.General.Others;

namespace CLIQAPIBasicCommands.Diagnostics
{
    public class CliqDevice : ICliqDevice
    {
        private readonly ICliqComPortManager _cliqComPortManager;
        private byte _commandCode;

        public CliqDevice(ICliqComPortManager cliqComPortManager)
        {
            _cliqComPortManager = cliqComPortManager;
        }

        public CLIQAPIResponseCommand SendCommand(CLIQAPIQueryCommand query)
        {
            // Kept in a field because ValidateResponse reads it to build the exception.
            _commandCode = query.CMD;

            // The manager fills this object through ref, and it is returned only when the result
            // is zero.
            var response = new CLIQAPIResponseCommand();
            var result = _cliqComPortManager.SendAndReceiveCommand(query, ref response);
            ValidateResponse(result);
            return response;
        }

        private void ValidateResponse(int result)
        {
            if (result != 0)
                throw new ExecuteCommandException(_commandCode, result);
        }
    }
}
