namespace Types.Entities.Systems
{
    /// <summary>
    /// The underlying type is byte. Values run 0x00 to 0x04.
    /// </summary>
    public enum SystemType : byte
    {
        Unknown = 0x00,
        Mechanical = 0x01,
        StandardCLIQ = 0x02,
        CLIQGo = 0x03,
        LocalManager = 0x04
    }
}
