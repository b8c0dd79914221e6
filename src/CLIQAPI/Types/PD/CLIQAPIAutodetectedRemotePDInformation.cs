namespace CLIQAPI.Types.PD
{
    /// <summary>
    /// Result of remote PD autodetection: the detected version and the COM port it was found on.
    /// </summary>
    public class CLIQAPIAutodetectedRemotePDInformation
    {
        /// <summary>
        /// Gets or sets the remote PD version.
        /// </summary>
        public int RemotePDVersion { get; set; }

        /// <summary>
        /// Gets or sets the com port number.
        /// </summary>
        public int ComPortNumber { get; set; }
    }
}
