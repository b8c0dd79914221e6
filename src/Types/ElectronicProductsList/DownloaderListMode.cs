namespace Types.ElectronicProductsList
{
    /// <summary>
    /// Normal or Selection mode of the downloader list, with Normal at zero.
    /// </summary>
    public enum DownloaderListMode
    {
        Normal = 0,
        Selection = 1
    }
}
