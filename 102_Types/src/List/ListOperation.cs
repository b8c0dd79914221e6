namespace Types.List
{
    /// <summary>
    /// None is 0, so a default value requests no list operation.
    /// </summary>
    public enum ListOperation
    { 
        None,
        SyncScrollBarY
    }
}
