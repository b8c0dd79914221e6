/*
 * Unpacks a hex string of motor driver options into the fields of an IElectronicProductMotorInfo,
 * and writes them back as hex. The byte layout is chosen by the object's MotorDriver value, which
 * must be set before decoding. Also maps motor direction bytes to MotorDirectionType and back.
 */
using Conversions.Hexadecimal;
using CustomExceptions.Entities.ElectronicProducts;
using Interfaces.Entities.Misc.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;

namespace TransceiverUtils.Converters.ElectronicProducts
{
    public static class ElectronicProductMotorDriverOptionsConverter
    {
        /// <summary>
        ///     Convert an hex string into his class equivalent
        /// </summary>
        /// <param name="motorDriverOptions">hex string where we have the options</param>
        /// <param name="motorInfo">ElectronicProductMotorInfo where we will seve the options</param>
        public static IElectronicProductMotorInfo HexToMotorDriverOptions(string motorDriverOptions, IElectronicProductMotorInfo motorInfo)
        {
            // The hex is decoded before MotorDriver is checked, so the string is parsed even when
            // driver 0 then leaves the object untouched.
            byte[] motorDriverOptionsBytes = HexadecimalConversions.HexadecimalToBytes(motorDriverOptions);
            // Driver 0 has no options; the same object comes back unchanged.
            if (motorInfo.MotorDriver==0)
            {
                return motorInfo;
            }
            if (motorInfo.MotorDriver==1)
            {
                // Driver 1 needs at least 7 bytes; a shorter array makes an index throw
                // IndexOutOfRangeException.
                motorInfo.MotorDriverOptions_1_NumberOfPulses = motorDriverOptionsBytes[0];
                motorInfo.MotorDriverOptions_1_PulseLength = motorDriverOptionsBytes[1];
                motorInfo.MotorDriverOptions_1_DelayBetweenPulses = motorDriverOptionsBytes[2];
                motorInfo.MotorDriverOptions_1_NumberOfTries = motorDriverOptionsBytes[3];
                // Two bytes are combined high byte first: bytes 0x01 and 0x2C give 256 + 44 = 300.
                motorInfo.MotorDriverOptions_1_DelayBetweenTries = (ushort)((motorDriverOptionsBytes[4] << 8) | motorDriverOptionsBytes[5]);
                motorInfo.MotorDriverOptions_1_LowForceTailLength = motorDriverOptionsBytes[6];
                return motorInfo;
            }
            if (motorInfo.MotorDriver==2)
            {
                // Driver 2 reads up to byte 15, so it needs at least 16 bytes.
                motorInfo.MotorDriverOptions_2_NumberOfPulses = motorDriverOptionsBytes[0];
                motorInfo.MotorDriverOptions_2_NumberOfTries = motorDriverOptionsBytes[1];
                // The number of bytes copied follows the length of the object's existing array,
                // but the next field is always read from fixed offsets 8 and 9.
                for (int i = 0; i < motorInfo.MotorDriverOptions_2_PulseLength.Length; i++)
                {
                    motorInfo.MotorDriverOptions_2_PulseLength[i] = motorDriverOptionsBytes[2 + i];
                }
                motorInfo.MotorDriverOptions_2_DelayBetweenTries = (ushort)((motorDriverOptionsBytes[8] << 8) | motorDriverOptionsBytes[9]);
                for (int i = 0; i < motorInfo.MotorDriverOptions_2_PulseDelay.Length; i++)
                {
                    // The delays start at fixed offset 10; the tail length is always byte 15,
                    // whatever the array lengths.
                    motorInfo.MotorDriverOptions_2_PulseDelay[i] = motorDriverOptionsBytes[10 + i];
                }
                motorInfo.MotorDriverOptions_2_LowForceTailLength = motorDriverOptionsBytes[15];
                return motorInfo;
            }
            if (motorInfo.MotorDriver==3)
            {
                // Driver 3 needs at least 9 bytes; its pulse length, pulse delay and delay between
                // tries each take two bytes, high byte first.
                motorInfo.MotorDriverOptions_3_NumberOfPulses = motorDriverOptionsBytes[0];
                motorInfo.MotorDriverOptions_3_PulseLength = (ushort)((motorDriverOptionsBytes[1] << 8) | motorDriverOptionsBytes[2]);
                motorInfo.MotorDriverOptions_3_DelayBetweenPulses = (ushort)((motorDriverOptionsBytes[3] << 8) | motorDriverOptionsBytes[4]);
                motorInfo.MotorDriverOptions_3_AmountOfTries = motorDriverOptionsBytes[5];
                motorInfo.MotorDriverOptions_3_DelayBetweenTries = (ushort)((motorDriverOptionsBytes[6] << 8) | motorDriverOptionsBytes[7]);
                motorInfo.MotorDriverOptions_3_LowForceTailLength = motorDriverOptionsBytes[8];
                return motorInfo;
            }
            // Any driver value other than 0 to 3 throws, carrying the value cast to a byte.
            throw new ElectronicProductsCylinderMotorDriverNotValidException((byte)motorInfo.MotorDriver);
        }

        /// <summary>
        ///     Converts the object to an hex
        /// </summary>
        /// <param name="motorInfo">IElectronicProductMotorInfo object to convert</param>
        public static string MotorDriverOptionsToHex(IElectronicProductMotorInfo motorInfo)
        {
            // Encoding the options is left to the object itself; this method only turns its bytes
            // into hex.
            byte[] bytes = motorInfo.GetMotorDriverOptionsBytes();
            return HexadecimalConversions.BytesToHexadecimal(bytes);
        }

        /// <summary>
        ///     Converts a byte into his enum value
        /// </summary>
        /// <param name="motorDirectionType">byte to convert into his enum value</param>
        public static MotorDirectionType ByteToMotorDirectionType(byte motorDirectionType)
        {
            // Byte 0 and byte 1 both give EuropeanLocks.
            switch (motorDirectionType)
            {
                case 0:
                    return MotorDirectionType.EuropeanLocks;
                case 1:
                    return MotorDirectionType.EuropeanLocks;
                case 2:
                    return MotorDirectionType.NorthAmericanLocks;
                default:
                    // Unrecognised bytes give Unknown instead of throwing.
                    return MotorDirectionType.Unknown;
            }
        }

        /// <summary>
        ///     Converts an enum into his byte value
        /// </summary>
        public static byte MotorDirectionTypeToByte(MotorDirectionType motorDirectionType)
        {
            switch (motorDirectionType)
            {
                case MotorDirectionType.EuropeanLocks:
                    return 0;
                case MotorDirectionType.NorthAmericanLocks:
                    return 1;
                default:
                    // Any value other than the two named ones, Unknown included, is written as 0.
                    return 0;
            }
        }
    }
}
