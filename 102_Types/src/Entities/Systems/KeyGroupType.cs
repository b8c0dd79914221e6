namespace Types.Entities.Systems
{
    /// <summary>
    /// The underlying type is byte. Unknown is 0.
    /// </summary>
    public enum KeyGroupType : byte
    {
        Unknown = 0,
        Normal = 0x01,
        Temporary = 0x02
    }
}
