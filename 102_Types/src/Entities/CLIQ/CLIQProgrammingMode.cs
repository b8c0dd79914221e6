namespace Types.Entities.CLIQ
{
    /// <summary>
    /// The underlying type is byte. These numbers differ from ComSecProgrammingMode: Functional is
    /// 0x02 here and 0x004 there.
    /// </summary>
    public enum CLIQProgrammingMode : byte
    {
        Unknown = 0x00,
        Unprogrammed = 0x01,
        Functional = 0x02,
        Produced = 0x03,
        NotProduced = 0x04
    }
}
