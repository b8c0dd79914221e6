namespace CLIQAPI.Types.CommandProcessor
{
    /// <summary>
    /// Byte positions in a remote PD command frame (KEY 0x90, SRC, CMD, four length bytes, data,
    /// CKS) and in its result frame (KEY 0x92, SRC, result, four length bytes, CKS).
    /// </summary>
    public static class CLIQAPIRemotePDCommandDefinition
    {
        public enum PDComCustomCommand
        {
            ADDRESS = 0,
            PD_PORT = 1,
            COMMAND = 2,
            DATA_LENGTH0 = 3,
            DATA_LENGTH1 = 4,
            DATA_LENGTH2 = 5,
            DATA_LENGTH3 = 6,
            DATA = 7
        }

        public enum PDComCustomCommandResult
        {
            PD_PORT = 1,
            RESULT = 2,
            DATA_LENGTH0 = 3,
            CKS = 7
        }
    }
}
