/*
 * Maps the byte code for a bootloader type to the BootloaderType enum and back; reading accepts
 * only codes 1 and 2.
 */
using System;
using CustomExceptions.Entities.ElectronicProducts;
using Types.Entities.ElectronicProducts;

namespace TransceiverUtils.Converters.ElectronicProducts
{
    public static class BootloaderTypeConverter
    {
        public static BootloaderType ByteToBootloaderType(Byte bootloaderType)
        {
            switch (bootloaderType)
            {
                case 1:
                    return BootloaderType.ElectronicProductBootloader;
                case 2:
                    return BootloaderType.RemotePDBootloader;
                default:
                    // Any other code, 0 included, throws rather than falling back to a default
                    // value.
                    throw new ElectronicProductsBootloaderTypeNotValidException(bootloaderType);
            }
        }

        public static Byte BootloaderTypeToByte(BootloaderType bootloaderType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return ((Byte)bootloaderType);
        }
    }
}
