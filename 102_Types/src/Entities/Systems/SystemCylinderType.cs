namespace Types.Entities.Systems
{
    /// <summary>
    /// The underlying type is byte. Unknown is 0x00.
    /// </summary>
    public enum SystemCylinderType : byte
    {
        Unknown = 0x00,
        eCLIQ = 0x01,
        Others = 0x02
    }
}
