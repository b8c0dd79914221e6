namespace Types.Entities.ElectronicProducts
{
    /// <summary>
    /// The underlying type is byte. Unknown is 0x00 and the default.
    /// </summary>
    public enum DownloaderType : byte
    {
        Unknown = 0x00,
        ASIC1 = 0x01,
        ASIC2 = 0x02
    }
}
