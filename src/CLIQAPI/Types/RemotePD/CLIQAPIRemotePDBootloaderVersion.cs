namespace CLIQAPI.Types.RemotePD
{
    /// <summary>
    /// Carries three version parts; nothing here limits their range or sign.
    /// </summary>
    public class CLIQAPIRemotePDBootloaderVersion
    {
        /// <summary>
        /// Field Major
        /// </summary>
        public short Major { get; set; }

        /// <summary>
        /// Field Minor
        /// </summary>
        public short Minor { get; set; }

        /// <summary>
        /// Field Build
        /// </summary>
        public short Build { get; set; }
    }
}
