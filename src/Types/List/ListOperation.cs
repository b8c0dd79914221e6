namespace Types.List
{
    /// <summary>
    /// None is 0, so a default value requests no list operation.
    /// </summary>
    public enum ListOperation
    { 
        None,
        SyncScrollBarY,
        // Other names the callers use.
        Down = 2,
        IncPos = 3,
        Position = 4,
        Scroll = 5,
        addedRange = 6,
    }
}
