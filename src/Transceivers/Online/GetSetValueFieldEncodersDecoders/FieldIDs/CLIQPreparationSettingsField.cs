namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// The CLIQ preparation settings that the settings field operation takes, numbered in the
    /// order the schema's SetConfigurationCLIQPreparationSettings procedure takes them: the ids of
    /// the downloader, bootloaders and firmwares, and the flag that forces the firmware download.
    /// </summary>
    public enum CLIQPreparationSettingsField
    {
        Downloader = 1,
        WallPDBootloader,
        MobilePDBootloader,
        SystemKeyFirmware,
        KeyFirmware,
        CylinderFirmware,
        WallPDFirmware,
        MobilePDFirmware,
        ForceDownloadFirmware,
        SystemKeyBLEFirmware,
        KeyBLEFirmware
    }
}
