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
        // Other names the callers use.
        CUSTOM = 3,
        CredentialKeyGroup = 4,
        DynamicKey = 5,
        ElectronicPinPatternGroup = 6,
        Electronical = 7,
        KaktusCLIQ = 8,
        Mechanical = 9,
        NormalKey = 10,
        SystemCardKeyGroup = 11,
    }
}
