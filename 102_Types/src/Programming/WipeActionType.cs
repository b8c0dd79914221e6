namespace Types.Programming
{
    /// <summary>
    /// Unknown is 0, so a default value names no wipe action.
    /// </summary>
    public enum WipeActionType
    { 
        Unknown,
        InsertElement,
        Wiping,
        RemoveElement,
        Done
    }
}
