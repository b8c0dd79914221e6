using CLIQAPI.Constants;

namespace CLIQAPI.Types.CommandProcessor
{
    /// <summary>
    /// Byte positions in a local PD custom command frame (KEY 0x96, ADR, SRC, CMD, SLN, data, CKS)
    /// and in its 6-byte result frame (KEY 0x98, ADR, SRC, result, SLN, CKS). The checksum covers
    /// every byte before the data and the data.
    /// </summary>
    public static class CLIQAPICustomCommandDefinitions
    {
        public enum PDComCustomCommand
        {
            ADDRESS = 0,
            PATH = 1,
            PATH_AFFILIATION = 2,
            COMMAND = 3,
            DATA_LENGTH = 4,
            DATA = 5
        }

        public enum PDComCustomCommandResult
        {
            PATH = 1,
            PATH_AFFILIATION = 2,
            DATA_LENGTH = 3,
            DATA = 4
        }

        public enum ResultOfCustomCommand
        {
            CKS_FAIL = CLIQAPICustomCommandResults.CustomCommandResult_WrongCKS
        }
    }
}
