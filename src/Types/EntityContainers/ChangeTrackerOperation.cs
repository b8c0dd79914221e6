namespace Types.EntityContainers
{
    /// <summary>
    /// None is 0 and the default. Add, Update and Delete are 1 to 3.
    /// </summary>
    public enum ChangeTrackerOperation
    {
        None = 0,
        Add = 1,
        Update = 2,
        Delete = 3,
        // Other names the callers use.
        Create = 4,
    }
}
