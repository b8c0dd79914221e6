namespace Types.CylinderList
{
    /// <summary>
    /// Unknown is 0 and the default. The two cylinder item kinds are 1 and 2.
    /// </summary>
    public enum CylinderListItemType
    {
        Unknown = 0,
        CylinderCLIQExpress = 1,
        CylinderKeybank = 2
    }
}
