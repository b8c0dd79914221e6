/*
 * How an electronic product was created, stored in a byte; Unknown is zero, and a separate None is
 * seven.
 */
namespace Types.Entities.ElectronicProducts
{
    public enum ElectronicProductCreationMode : byte
    {
        Unknown = 0x00,
        Manually = 0x01,
        FileImported = 0x02,
        SystemImported = 0x03,
        Converted = 0x04,
        // Other names the callers use.
        Finger = 5,
        Master = 6,
        None = 7,
        Standard = 8,
    }
}
