namespace Types.Programming
{
    /// <summary>
    /// Unknown is 0, so a default value names no programming action.
    /// </summary>
    public enum ProgrammingActionType
    { 
        Unknown,
        InsertElement,
        Programming,
        RemoveElement,
        SetMarking,
        UpdatingFirmware,
        UpdatingBootloader,
        Done
    }
}
