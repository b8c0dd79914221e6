namespace Types.Entities.ElectronicProducts
{
    /// <summary>
    /// Identifies an edited field of a downloader; starts at 1, so 0 names no field.
    /// </summary>
    public enum IDFieldDownloader
    {
        Name = 1,
        Filename,
        HardwareVersion
    }
}
