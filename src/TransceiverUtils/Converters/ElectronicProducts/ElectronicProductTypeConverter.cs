/*
 * Converts one-byte product type codes to the ElectronicProductType enum and back. Reading checks
 * each byte against the fixed codes 1 to 9 and throws on any other value. Writing casts the enum
 * straight to a byte, so the two methods round-trip only while enum values equal those codes.
 */
using CustomExceptions.Entities.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;

namespace TransceiverUtils.Converters.ElectronicProducts
{
    public static class ElectronicProductTypeConverter
    {
        /// <summary>
        /// Codes 1 to 9 are valid; 0 and anything above 9 throw.
        /// </summary>
        public static ElectronicProductType ByteToElectronicProductType(byte electronicProductType)
        {
            // An explicit switch is used instead of a cast because a cast would turn an unknown
            // byte into an undefined enum value without any error.
            switch (electronicProductType)
            {
                case 1:
                    return ElectronicProductType.Cylinder;
                case 2:
                    return ElectronicProductType.Half_CylinderCX_Multi;
                case 3:
                    return ElectronicProductType.Half_CylinderPadlock_Multi;
                case 4:
                    return ElectronicProductType.Half_CylinderLockers;
                case 5:
                    return ElectronicProductType.Half_CylinderLeverhandle;
                case 6:
                    return ElectronicProductType.Half_CylinderCX_Single;
                case 7:
                    return ElectronicProductType.Half_CylinderPadlock_Single;
                case 8:
                    return ElectronicProductType.Cam;
                case 9:
                    return ElectronicProductType.Smart;
                default:
                    // The exception carries the rejected byte; for example, reading 10 throws with
                    // 10.
                    throw new ElectronicProductsTypeNotValidException(electronicProductType);
            }
        }
        /// <summary>
        /// Casts directly, so each enum member must keep its code from 1 to 9 to read back as
        /// itself.
        /// </summary>
        public static byte ElectronicProductTypeToByte(ElectronicProductType electronicProductType)
        {
            return (byte)electronicProductType;
        }
    }
}
