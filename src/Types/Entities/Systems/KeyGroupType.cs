namespace Types.Entities.Systems
{
    /// <summary>
    /// The underlying type is byte. Unknown is 0.
    /// </summary>
    public enum KeyGroupType : byte
    {
        Unknown = 0,
        Normal = 0x01,
        Temporary = 0x02,
        // The names the lock chart's access rules use: a temporary key is the dynamic one.
        NormalKey = Normal,
        DynamicKey = Temporary,
        // Other names the callers use.
        CUSTOM = 3,
        CredentialKeyGroup = 4,
        ElectronicPinPatternGroup = 6,
        Electronical = 7,
        KaktusCLIQ = 8,
        Mechanical = 9,
        SystemCardKeyGroup = 11,
    }
}
