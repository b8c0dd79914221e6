namespace Types.Accesses
{
    /// <summary>
    /// A system stores its mode as a byte that defaults to 1, which is the one value the byte
    /// converter reads back; the data model names it Normal, the converter AddableAccesses and the
    /// online conversion MasterList (everything but LocalList), so the three names share 1.
    /// </summary>
    public enum KeyAccessesMode
    {
        Unknown = 0,
        Normal = 1,
        AddableAccesses = Normal,
        MasterList = Normal,
        LocalList = 2
    }
}
