namespace CLIQAPI.Types.PD
{
    /// <summary>
    /// Result of local PD autodetection; the speed is kept so the same port can be reopened at that
    /// rate.
    /// </summary>
    public class CLIQAPIAutodetectedLocalPDInformation
    {
        /// <summary>
        /// Gets or sets the local PD version.
        /// </summary>
        public int LocalPDVersion { get; set; }

        /// <summary>
        /// Gets or sets the com port number.
        /// </summary>
        public int ComPortNumber { get; set; }

        /// <summary>
        /// Gets or sets the com port speed.
        /// </summary>
        public int ComPortSpeed { get; set; }
    }
}
