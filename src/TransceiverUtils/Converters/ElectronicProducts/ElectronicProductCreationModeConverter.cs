/*
 * Maps the byte code for an electronic product creation mode to its enum and back; reading accepts
 * codes 1 to 4.
 */
using CustomExceptions.Entities.ElectronicProducts;
using Types.Entities.ElectronicProducts;

namespace TransceiverUtils.Converters.ElectronicProducts
{
    public static class ElectronicProductCreationModeConverter
    {
        public static ElectronicProductCreationMode ByteToElectronicProductCreationMode(byte mode)
        {
            switch (mode)
            {
                case 1:
                    // Code 1 is a real, accepted value that gives None; it is code 0 that is
                    // rejected.
                    return ElectronicProductCreationMode.None;
                case 2:
                    return ElectronicProductCreationMode.Standard;
                case 3:
                    return ElectronicProductCreationMode.Master;
                case 4:
                    return ElectronicProductCreationMode.Finger;
                default:
                    // Codes outside 1 to 4 throw, so a 0 read from storage is an error rather than
                    // None.
                    throw new ElectronicProductsCreationModeNotValidException(mode);
            }
        }
        public static byte ElectronicProductCreationModeToByte(ElectronicProductCreationMode mode)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return (byte)mode;
        }
    }
}
