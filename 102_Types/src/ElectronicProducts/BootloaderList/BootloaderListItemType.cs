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
        MobilePD = 4,
        // Other names the callers use.
        AllBootloaders = 5,
        Bootloader = 6,
        Bootloader1 = 7,
        Bootloader2 = 8,
        BootloaderItem = 9,
        BootloaderItemCLIQ_Offline = 10,
        BootloaderItemLocal = 11,
        BootloaderItemLocal_Offline = 12,
        BootloaderItemMerged = 13,
        Bootloaders = 14,
        CloneBootloader = 15,
        Device = 16,
        FolderItem = 17,
        MobileBootloader = 18,
        MobileBootloaders = 19,
        Node1 = 20,
        Node2 = 21,
        SelectionBootloaderItem = 22,
        SelectionFolderItem = 23,
        Unknow = 24,
        UpdateBootloader = 25,
        WallBootloader = 26,
        WallBootloaders = 27,
    }
}
