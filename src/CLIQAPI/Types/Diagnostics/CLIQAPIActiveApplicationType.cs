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
        Firmware = 1,
        /// <summary>
        /// The same two applications as the parsers and session steps name them: the prebuilt
        /// downloader and the downloaded firmware application.
        /// </summary>
        Prebuilt = Downloader,
        FirmwareDownloader = Downloader,
        Downloaded = Firmware,
        Application = Firmware,
        /// <summary>
        /// States that name no single application: either one, not yet known, no valid firmware.
        /// </summary>
        Any = 2,
        Unknown = 3,
        FIRMWAREINVALID = 4
    }
}
