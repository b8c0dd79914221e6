namespace Types.Entities.General
{
    /// <summary>
    /// Unknown is 0. Only 1 and 2 are named.
    /// </summary>
    public enum KeyMode
    {
        Unknown = 0x0,
        AAKey = 0x01,
        RKey = 0x02
    }
}
