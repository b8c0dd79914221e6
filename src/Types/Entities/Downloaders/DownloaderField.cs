namespace Types.Entities.Downloaders
{
    /// <summary>
    /// Identifies an edited field of a downloader card (an edit conflict names it by this number). Starts at
    /// 1, so 0 names no field.
    /// </summary>
    public enum DownloaderField
    {
        Name = 1,
        VersionMajor,
        VersionMinor,
        VersionStamp,
        Notes,
        IsActive
    }
}
