/*
 * Converts three firmware-related enums, FirmwareType, ASICType and RemotePDOptionsType, to and
 * from their byte codes. Each reading method throws its own exception type on an unknown code.
 * Each writing method casts the enum's numeric value.
 */
using CustomExceptions.Entities.ElectronicProducts;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;

namespace TransceiverUtils.Converters.ElectronicProducts
{
    public static class FirmwareTypeConverter
    {
        public static FirmwareType ByteToFirmwareType(byte firmwareType)
        {
            switch (firmwareType)
            {
                // Valid codes run from 1 to 5; 0 is not accepted.
                case (1):
                    return FirmwareType.ElectronicProduct;
                case (2):
                    return FirmwareType.LocalPD;
                case (3):
                    return FirmwareType.RemotePD;
                case (4):
                    return FirmwareType.Downloader;
                case (5):
                    return FirmwareType.RemotePDOptions;
                // Any code outside 1 to 5 throws, carrying the rejected byte.
                default: throw new ElectronicProductsFirmwareTypeNotValidException(firmwareType);
            }
        }
        public static byte FirmwareTypeToByte(FirmwareType firmwareType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return ((byte)firmwareType);
        }

        public static ASICType ByteToASICType(byte asicType)
        {
            switch (asicType)
            {
                // Only codes 1 to 3 are accepted for the ASIC type.
                case (1):
                    return ASICType.G2I2C;
                case(2):
                    return ASICType.SerialPort;
                case(3):
                    return ASICType.BlueTooth;
                // Any other ASIC code, 0 included, throws.
                default:throw new ElectronicProductsASICTypeNotValidException(asicType);
            }
        }
        public static byte ASICTypeToByte(ASICType asicType)
        {
            return ((byte)asicType);
        }

        public static RemotePDOptionsType ByteToRemotePDOptionsType(byte remotePDOptionsType)
        {
            switch (remotePDOptionsType)
            {
                // Unlike the two methods above, 0 is a valid code here and gives None.
                case (0):
                    return RemotePDOptionsType.None;
                case (1):
                    return RemotePDOptionsType.FastOptions;
                case (2):
                    return RemotePDOptionsType.BatteryOptions;
                // Codes above 2 throw, carrying the rejected byte.
                default : throw new ElectronicProductsRemotePDOptionsTypeNotValidException(remotePDOptionsType);
            }
        }
        public static byte RemotePDOptionsTypeToByte(RemotePDOptionsType remotePDOptionsType)
        {
            // Casts the enum's own numeric value and does not consult the switch above.
            return ((byte)remotePDOptionsType);
        }
    }
}
