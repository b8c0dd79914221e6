/*
 * Firmware download outcome of a CLIQ programming step, stored in a byte: Unknown is zero, None
 * one, and the hex codes run to five. The callers' names continue from six to sixteen, within a
 * byte's range of 0 to 255.
 */
namespace Types.Entities.CLIQ
{
    public enum CLIQProgrammingFirmwareDownloadedStatus : byte
    {
        Unknown = 0x00,
        None = 0x01,
        Downloaded = 0x02,
        CouldDowngrade = 0x03,
        Skipped = 0x04,
        AlreadyCorrect = 0x05,
        // Other names the callers use.
        AlreadyDownloaded = 6,
        CLIQAirConnectFirmware = 7,
        Downloading = 8,
        DownloadingAwaitingContinuation = 9,
        ForcedToDownload = 10,
        JCUnmanagedFirmware = 11,
        ManagedCLIQAirConnectFirmware = 12,
        ManagedJCFirmware = 13,
        NotDownloaded = 14,
        NotTouched = 15,
        UnmanagedJCFirmware = 16,
    }
}
