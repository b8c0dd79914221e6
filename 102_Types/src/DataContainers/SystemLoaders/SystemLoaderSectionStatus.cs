namespace Types.DataContainers.SystemLoaders
{
    public enum SystemLoaderSectionStatus
    {
        /// <summary>
        /// NotLoaded is 0, so a section's status starts as not loaded.
        /// </summary>
        NotLoaded,
        Loaded,
        Ignored
    }
}
