namespace CLIQAPI.Types.PD
{
    /// <summary>
    /// Values written to a local PD. Unlike the read options, it has no baud rate and no element
    /// version.
    /// </summary>
    public class CLIQAPILocalPDWriteOptions
    {
        /// <summary>
        /// Field Language
        /// </summary>
        public CLIQAPILocalPDLanguage Language { get; set; }

        /// <summary>
        /// Field Password
        /// </summary>
        public int Password { get; set; }

        /// <summary>
        /// Field Address
        /// </summary>
        public byte Address { get; set; }

        /// <summary>
        /// Field OffTimeout
        /// </summary>
        public ushort OffTimeout { get; set; }

        /// <summary>
        /// Field BacklightTime
        /// </summary>
        public ushort BacklightTime { get; set; }
    }
}
