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
        // Other names the callers use. The server's types read back as the names of the key
        // conversions, and the keys that may be deleted, being no master, are the normal ones.
        AAKey = Normal,
        AccessAuthorization = 12,
        Axessory = 13,
        CLIQConnectKey = Normal,
        CommunicationKey = CurrentMaster,
        FixedFunctionKey = OldMaster,
        Hotel = 17,
        IdentificationKey = Replacement,
        Key = 19,
        None = 20,
        One = 21,
    }
}
