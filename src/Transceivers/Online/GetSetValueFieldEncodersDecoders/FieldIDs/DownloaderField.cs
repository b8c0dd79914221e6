namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum DownloaderField
    {
        InternalName = 1,
        SerialNumber,
        DowngradingEnabled,
        DaysToDeleteDemoSoftware,
        Port,
        TimeoutForFirmwareDownload
    }
}
