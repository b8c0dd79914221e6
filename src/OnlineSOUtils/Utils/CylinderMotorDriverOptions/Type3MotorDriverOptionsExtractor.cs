/*
 * Packs type 3 motor driver options into 16 bytes: pulse count at 0, pulse length little-endian
 * from 1, delay between pulses from 3, try count at 5, delay between tries from 6 and tail length
 * at 8; later bytes stay zero.
 */
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;

namespace OnlineSOUtils.Utils.CylinderMotorDriverOptions
{
    public class Type3MotorDriverOptionsExtractor : IMotorDriverOptionsExtractor
    {
        public byte[] Extract(ElectronicProductMotorInfoSO motorInfo)
        {
            byte[] result = new byte[16];

            result[0x00] = motorInfo.MotorDriverOptions_3_NumberOfPulses;

            ArrayUtils.WriteLittleEndian(motorInfo.MotorDriverOptions_3_PulseLength, 0x01, result);
            ArrayUtils.WriteLittleEndian(motorInfo.MotorDriverOptions_3_DelayBetweenPulses, 0x03, result);

            result[0x05] = motorInfo.MotorDriverOptions_3_AmountOfTries;

            ArrayUtils.WriteLittleEndian(motorInfo.MotorDriverOptions_3_DelayBetweenTries, 0x06, result);

            result[0x08] = motorInfo.MotorDriverOptions_3_LowForceTailLength;

            return result;
        }
    }
}
