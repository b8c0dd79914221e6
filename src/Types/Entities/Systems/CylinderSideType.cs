namespace Types.Entities.Systems
{
    /// <summary>
    /// Unknown is 0 and None is 1, so "no side" is distinct from unset.
    /// </summary>
    public enum CylinderSideType
    {
        Unknown = 0,
        None = 1,
        KeyLess = 2,
        Mechanical = 3,
        Electronic = 4,
        // Other names the callers use: an alias stands for the member spelled alike.
        Keyless = KeyLess,
        electronic = Electronic,
        keyLess = KeyLess,
        mechanical = Mechanical,
        none = None,
        Euro = 5,
        FrontLeft = 6,
        FrontRight = 7,
        Mechatronic = 8,
        NotInitialized = 9,
        NotUsed = 10,
        RearLeft = 11,
        RearRight = 12,
        Russian = 13,
        Scandinavian = 14,
        Schlage = 15,
    }
}
