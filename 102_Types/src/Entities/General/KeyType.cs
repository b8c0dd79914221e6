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
        Normal = 10,
        // Other names the callers use.
        AAKey = 11,
        AccessAuthorization = 12,
        Axessory = 13,
        CLIQConnectKey = 14,
        CommunicationKey = 15,
        FixedFunctionKey = 16,
        Hotel = 17,
        IdentificationKey = 18,
        Key = 19,
        None = 20,
        One = 21,
    }
}
