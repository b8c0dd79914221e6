namespace Types.Entities.General
{
    /// <summary>
    /// Values 3 and 5 to 9 are unused. Normal is 10, and an undefined number casts without error.
    /// </summary>
    public enum KeyType
    {
        Unknown = 0,
        CurrentMaster = 1,
        Replacement = 2,
        OldMaster = 4,
        Normal = 10
    }
}
