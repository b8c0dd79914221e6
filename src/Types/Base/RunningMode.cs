namespace Types.Base
{
    /// <summary>
    /// There are no explicit values, so Runtime is 0 and is the default. Inserting a member before
    /// Design would shift its value.
    /// </summary>
    public enum RunningMode
    {
        Runtime,
        Design,
        // Other names the callers use.
        Run = 2,
    }
}
