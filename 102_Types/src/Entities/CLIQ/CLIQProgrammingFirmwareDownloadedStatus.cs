namespace Types.Entities.CLIQ
{
    /// <summary>
    /// The underlying type is byte. Unknown is 0x00, and None (0x01) is a distinct value.
    /// </summary>
    public enum CLIQProgrammingFirmwareDownloadedStatus : byte
    {
        Unknown = 0x00,
        None = 0x01,
        Downloaded = 0x02,
        CouldDowngrade = 0x03,
        Skipped = 0x04,
        AlreadyCorrect = 0x05
    }
}
