namespace Types.Entities.Systems
{
    /// <summary>
    /// Unknown is 0, so an unset cylinder is neither in stock nor installed.
    /// </summary>
    public enum CylinderInstalledStatus
    {
        Unknown = 0,
        Stock = 1,
        Installed = 2
    }
}
