namespace Types.EntityContainers.Systems
{
    /// <summary>
    /// Which systems a container has downloaded: none, all, or those of an installation or a user.
    /// </summary>
    public enum ContainerDownloadedSystems
    {
        None = 0,
        All = 1,
        Installation = 2,
        User = 3
    }
}
