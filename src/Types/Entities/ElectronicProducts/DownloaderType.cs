/*
 * Downloader kind in a byte: Unknown at zero, ASIC1 and ASIC2 at one and two, and the callers'
 * extra names from three.
 */
namespace Types.Entities.ElectronicProducts
{
    public enum DownloaderType : byte
    {
        Unknown = 0x00,
        ASIC1 = 0x01,
        ASIC2 = 0x02,
        // Other names the callers use.
        AddDownloader = 3,
        ElectronicProductDownloader = 4,
        KLVTen = 5,
        KLVTwo = 6,
        RemotePDDownloader = 7,
        SpecialSettings = 8,
        iButton = 9,
    }
}
