/*
 * Item kinds of the downloader list: node entries at one and two, ASIC downloader entries at three
 * and four, and Unknown at zero; the callers' extra names follow from five.
 */
namespace Types.ElectronicProducts.DownloaderList
{
    public enum DownloaderListItemType
    {
        Unknown = 0,
        NodeASIC1 = 1,
        NodeASIC2 = 2,
        ASIC1 = 3,
        ASIC2 = 4,
        // Other names the callers use.
        AllDownloaders = 5,
        Category = 6,
        Device = 7,
        Devices = 8,
        Downloader = 9,
        Downloader1 = 10,
        Downloader2 = 11,
        DownloaderItem_Offline = 12,
        Downloaders = 13,
        LocalDownloaderItem = 14,
        Node1 = 15,
        Node2 = 16,
        Product = 17,
    }
}
