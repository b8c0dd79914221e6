/*
 * Maps the byte code for an electronic product binary type to its enum and back; reading accepts
 * codes 1 to 3 only.
 */
using System;
using CustomExceptions.Entities.ElectronicProducts;
using Types.ElectronicProducts;

namespace TransceiverUtils.Converters.ElectronicProducts
{
    public static class ElectronicProductBinaryTypeConverter
    {
        public static ElectronicProductBinaryType ByteToElectronicProductBinaryType(Byte value)
        {
            switch (value)
            {
                case 1:
                    return ElectronicProductBinaryType.App;
                case 2:
                    return ElectronicProductBinaryType.Binary;
                case 3:
                    return ElectronicProductBinaryType.Cod;
                default:
                    // Codes outside 1 to 3, such as 0 or 4, throw an exception naming the rejected
                    // byte.
                    throw new ElectronicProductsBinaryTypeNotValidException(value);
            }
        }
        public static Byte ElectronicProductBinaryTypeToByte(ElectronicProductBinaryType value)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return ((Byte)value);
        }
    }
}
