namespace Types.EntityContainers
{
    /// <summary>
    /// None is 0, so a container starts as not downloading.
    /// </summary>
    public enum ContainerDownloadStatus
    {
        None = 0,
        Downloading = 1,
        Downloaded = 2,
        // Other names the callers use.
        DataLoaded = 3,
        NoData = 4,
        NotDownloaded = 5,
    }
}
