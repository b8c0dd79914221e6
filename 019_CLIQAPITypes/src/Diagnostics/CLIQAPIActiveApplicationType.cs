namespace CLIQAPI.Types.Diagnostics
{
    /// <summary>
    /// Active Application Type
    /// </summary>
    public enum CLIQAPIActiveApplicationType
    {
        /// <summary>
        /// Zero is Downloader, so an unset value reads as Downloader.
        /// </summary>
        Downloader = 0,
        Firmware = 1
    }
}
