namespace Types.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Unknown is 0. Node entries are 1 to 7 and leaf entries 8 to 12. Each leaf from
    /// ASIC2SystemKey on is its sub-node plus 5, e.g. NodeWallPD (6) and WallPD (11).
    /// </summary>
    public enum FirmwareListItemType
    {
        Unknown = 0,
        NodeASIC2 = 1,
        NodeRemote = 2,

        NodeASIC2SystemKey = 3,
        NodeASIC2Key = 4,
        NodeASIC2Cylinder = 5,
        NodeWallPD = 6,
        NodeMobilePD = 7,

        ASIC2SystemKey = 8,
        ASIC2Key = 9,
        ASIC2Cylinder = 10,
        WallPD = 11,
        MobilePD = 12
    }
}
