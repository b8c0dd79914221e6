using System.Linq;

namespace CLIQAPIConstants
{
    /// <summary>
    /// Each response key is its query key plus 2: 0x82 to 0x84, 0x96 to 0x98 and 0x90 to 0x92. Keep
    /// this pairing when adding a command family, and keep the new keys distinct from all keys
    /// already here.
    /// </summary>
    public class CLIQAPICommunicationConstants
    {
        public const byte KCommunications_FirstQueryCommandSRC = 0x80; // Source for all Verification API commands (PC, Reader...)Query from original sytem
        public const byte KCommunications_QueryCommandKey = 0x82;      // Command key for all Verification API commands (PC, Reader...)
        public const byte KCommunications_ResponseCommandKey = 0x84;   // Command key response for all Verification API commands (Pc, Reader...)
        public const byte KCommunications_CustomQueryCommandKey = 0x96;// (150) Custom command from PC, like read reader identity/version
        public const byte KCommunications_CustomResponseCommandKey = 0x98;// (152) Response to previous
        public const byte KCommunications_RemotePDQueryCommandKey = 0x90;   // (144) RemotePD command from PC, like download firmware, etc.
        public const byte KCommunications_RemotePDResponseCommandKey = 0x92;// (146) Response to previous
    }
}
