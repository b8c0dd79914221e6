/*
 * Kind of electronic product binary; Unknown is zero, and extra names follow from four.
 */
namespace Types.ElectronicProducts
{
    public enum ElectronicProductBinaryType
    {
        Unknown = 0,
        Bootloader = 1,
        Downloader = 2,
        Firmware = 3,
        // Other names the callers use.
        App = 4,
        Binary = 5,
        Cod = 6,
    }
}
