/*
 * Lists the stages of sending a downloader and firmware to a server and downloading firmware,
 * including sending their hashes.
 */
namespace DesktopLibrary.ServerFirmwareDownloaderUtil
{
    public enum ServerFirmwareDownloaderStatus
    {
        None,
        Connecting,
        SendingDownloader,
        DownloaderSent,
        SendingFirmware,
        FirmwareSent,
        DownloadingFirmware,
        FirmwareDownloaded,
        SendingDownloaderHash,
        SendingFirmwareHash
    }
}
