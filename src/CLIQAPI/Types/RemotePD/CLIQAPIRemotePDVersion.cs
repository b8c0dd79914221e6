namespace CLIQAPI.Types.RemotePD
{
    using System;

    /// <summary>
    /// The hardware and firmware parts are stored separately, so each can be set without the other.
    /// </summary>
    public class CLIQAPIRemotePDVersion
    {
        /// <summary>
        /// Field Hardware1
        /// </summary>
        public short Hardware1 { get; set; }

        /// <summary>
        /// Field Hardware2
        /// </summary>
        public short Hardware2 { get; set; }

        /// <summary>
        /// Field Hardware3
        /// </summary>
        public short Hardware3 { get; set; }

        /// <summary>
        /// Field HasFirmware
        /// </summary>
        public Boolean HasFirmware { get; set; }

        /// <summary>
        /// Field Firmware1
        /// </summary>
        public short Firmware1 { get; set; }

        /// <summary>
        /// Field Firmware2
        /// </summary>
        public short Firmware2 { get; set; }

        /// <summary>
        /// Field Firmware3
        /// </summary>
        public short Firmware3 { get; set; }
    }
}
