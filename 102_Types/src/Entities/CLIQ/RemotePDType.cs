namespace Types.Entities.CLIQ
{
    /// <summary>
    /// The underlying type is byte. Unknown is 0x00 and the default.
    /// </summary>
    public enum RemotePDType : byte
    {
        Unknown = 0x00,
        Wall = 0x01,
        Mobile = 0x02
    }
}
