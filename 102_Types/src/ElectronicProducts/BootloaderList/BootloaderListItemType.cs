namespace Types.ElectronicProducts.BootloaderList
{
    /// <summary>
    /// Unknown is 0 and the default. The Node values (1, 2) come before the leaf values (3, 4).
    /// </summary>
    public enum BootloaderListItemType
    {
        Unknown = 0,
        NodeWallPD = 1,
        NodeMobilePD = 2,
        WallPD = 3,
        MobilePD = 4
    }
}
