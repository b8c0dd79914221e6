namespace Types.KeyList
{
    /// <summary>
    /// Unknown is 0, so a default item has neither a group nor an electronic key type.
    /// </summary>
    public enum KeyListItemType
    {
        Unknown,
        KeyGroup,
        ElectronicKey
    }
}
