namespace CLIQAPI.Types.PD
{
    public enum CLIQAPILocalPDAutodetectionCriteria
    {
        /// <summary>
        /// Both is 0, the default.
        /// </summary>
        Both,
        LocalPDv1Only,
        LocalPDv2Only,
        /// <summary>
        /// Any local PD on a virtual COM port of the FTDI USB serial driver.
        /// </summary>
        DRIVER_NAME_FTDI
    }
}
