/*
 * ASIC kinds of an electronic product, with Unknown at zero; the callers' extra names follow from
 * four.
 */
namespace Types.ElectronicProducts
{
    public enum ASICType
    {
        Unknown = 0,
        ASIC1 = 1,
        ASIC2 = 2,
        RemotePD = 3,
        // Other names the callers use.
        ASIC2200 = 4,
        BlueTooth = 5,
        CLIQGO = 6,
        Common = 7,
        G2I2C = 8,
        SerialPort = 9,
    }
}
