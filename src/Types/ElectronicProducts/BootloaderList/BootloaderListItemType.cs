/*
 * Numbers the kinds of entries in the bootloader list: node entries for the wall and mobile PD
 * groups and leaf entries under them. Many later names are aliases that share a node's or leaf's
 * value.
 */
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
        /// <summary>
        /// Bootloader1 shares the value 3 with WallPD and WallBootloader, so ToString or
        /// Enum.GetName on 3 may return any of these names.
        /// </summary>
        Bootloader1 = WallPD,
        Bootloader2 = MobilePD,
        BootloaderItem = 9,
        BootloaderItemCLIQ_Offline = 10,
        BootloaderItemLocal = 11,
        BootloaderItemLocal_Offline = 12,
        BootloaderItemMerged = 13,
        Bootloaders = 14,
        CloneBootloader = 15,
        Device = 16,
        FolderItem = 17,
        MobileBootloader = MobilePD,
        MobileBootloaders = NodeMobilePD,
        Node1 = NodeWallPD,
        Node2 = NodeMobilePD,
        SelectionBootloaderItem = 22,
        SelectionFolderItem = 23,
        Unknow = Unknown,
        UpdateBootloader = 25,
        WallBootloader = WallPD,
        WallBootloaders = NodeWallPD,
    }
}
