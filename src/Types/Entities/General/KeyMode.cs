namespace Types.Entities.General
{
    /// <summary>
    /// Unknown is 0. Only 1 and 2 are named.
    /// </summary>
    public enum KeyMode
    {
        Unknown = 0x0,
        AAKey = 0x01,
        RKey = 0x02,
        // Other names the callers use. The server's modes read back as Additional and Master: an
        // access authorization key and a restore key.
        AccessKey = 3,
        Additional = AAKey,
        CLIQExpress = 5,
        Edit = 6,
        Interface = 7,
        Master = RKey,
        None = 9,
        Normal = 10,
        ReadOnly = 11,
    }
}
