namespace Types.EntityContainers
{
    /// <summary>
    /// None is 0, so a container starts as not downloading.
    /// </summary>
    public enum ContainerDownloadStatus
    {
        None = 0,
        Downloading = 1,
        Downloaded = 2
    }
}
