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
        // Other names the callers use.
        AccessKey = 3,
        Additional = 4,
        CLIQExpress = 5,
        Edit = 6,
        Interface = 7,
        Master = 8,
        None = 9,
        Normal = 10,
        ReadOnly = 11,
    }
}
