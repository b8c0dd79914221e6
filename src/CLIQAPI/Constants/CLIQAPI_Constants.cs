/*
 * Two static classes hold result codes, one for custom command replies and one for remote PD
 * command replies.
 */
namespace CLIQAPI.Constants
{
    public static class CLIQAPICustomCommandResults
    {
        public const int CustomCommandResult_WrongCKS = 0x01; // 0x01, 1
        public const int CustomCommandResult_OK = 0x11; // 0x11, 17
        public const int CustomCommandResult_UnknownCommandCode = 0x20; // 0x20, 32
    }

    public static class CLIQAPIRemotePDCommandResults
    {
        /// <summary>
        /// Success is 0x00 here but 0x11 for custom commands, so the two sets don't mix.
        /// </summary>
        public const int RemotePDCommandResult_OK = 0x00;
        public const int RemotePDCommandResult_WrongCKS = 0xA0;
        public const int RemotePDCommandResult_UnknownCommandCode = 0xFE;
        public const int RemotePDCommandResult_UnknownError = 0xFF;
    }
}
