namespace Types.Entities.Systems
{
    /// <summary>
    /// Values 3 and 6 to 9 are unused. SubMaster is 4 here, where KeyType uses 4 for OldMaster.
    /// </summary>
    public enum CKeyType
    {
        Unknown = 0,
        CurrentMaster = 1,
        CurrentReplacement = 2,
        SubMaster = 4,
        OldMaster = 5,
        Normal = 10
    }
}
