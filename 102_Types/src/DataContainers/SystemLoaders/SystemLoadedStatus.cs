namespace Types.DataContainers.SystemLoaders
{
    public enum SystemLoadedStatus
    {
        /// <summary>
        /// NotStarted is 0 and the default. Values are implicit, so order decides the numbers.
        /// </summary>
        NotStarted,
        Loading,
        Loaded,
        RequestedCancel,
        Cancelled,
        ErrorLoading
    }
}
