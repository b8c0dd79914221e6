using CLIQAPIConstants;

namespace CLIQAPI.Utils.ACKs
{
    /// <summary>
    /// An ACK byte that reports a failure becomes error code 10000 + ACK (10032 for an unknown
    /// command code, 10128 for an element that is not present); an executed command is code 0.
    /// </summary>
    public static class CLIQAPIACKUtils
    {
        private const int ACKErrorCodeBase = 10000;

        public enum ACKCodes : byte
        {
            WAIT = CLIQAPIACKs.InProgress,
            LAST_CMD_WAS_FINISHED = CLIQAPIACKs.Executed
        }

        public static int ACKToErrorCode(byte ack)
        {
            return ack == (byte)ACKCodes.LAST_CMD_WAS_FINISHED ? 0 : ACKErrorCodeBase + ack;
        }
    }
}
