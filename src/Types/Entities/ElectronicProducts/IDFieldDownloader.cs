namespace Types.Entities.ElectronicProducts
{
    /// <summary>
    /// Identifies an edited field of a downloader; starts at 1, so 0 names no field.
    /// </summary>
    public enum IDFieldDownloader
    {
        // The server's field operation takes the name as field 1, the notes as 2 and the active
        // flag as 3 (the downloaders' SetDownloaderField procedure of the schema, whose 4 to 6 are
        // the version); the file name and the hardware version are fields it does not take.
        Name = 1,
        Notes = 2,
        Active = 3,
        Filename = 7,
        HardwareVersion = 8
    }
}
