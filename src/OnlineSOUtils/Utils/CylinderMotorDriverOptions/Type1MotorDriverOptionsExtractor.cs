/*
 * Packs type 1 motor driver options into a 16-byte block: four single-byte fields at offsets 0 to
 * 3, the delay between tries little-endian from offset 4, and the low-force tail length at 6;
 * bytes 7 to 15 stay zero.
 */
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;

namespace OnlineSOUtils.Utils.CylinderMotorDriverOptions
{
    public class Type1MotorDriverOptionsExtractor : IMotorDriverOptionsExtractor
    {
        public byte[] Extract(ElectronicProductMotorInfoSO motorInfo)
        {
            byte[] result = new byte[16];

            result[0x00] = motorInfo.MotorDriverOptions_1_NumberOfPulses;
            result[0x01] = motorInfo.MotorDriverOptions_1_PulseLength;
            result[0x02] = motorInfo.MotorDriverOptions_1_DelayBetweenPulses;
            result[0x03] = motorInfo.MotorDriverOptions_1_NumberOfTries;

            ArrayUtils.WriteLittleEndian(motorInfo.MotorDriverOptions_1_DelayBetweenTries, 0x04, result);

            result[0x06] = motorInfo.MotorDriverOptions_1_LowForceTailLength;

            return result;
        }
    }
}
