namespace Types.Services.Customization.DefaultSelections
{
    /// <summary>
    /// Unknown is 0, so a default category names none; Paths is 1.
    /// </summary>
    public enum DefaultSelectionsCategory
    {
        Unknown,
        Paths,
        // Other names the callers use.
        BasicLock = 2,
    }
}
