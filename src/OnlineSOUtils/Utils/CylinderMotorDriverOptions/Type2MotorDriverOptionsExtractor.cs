/*
 * Packs type 2 motor driver options into 16 bytes: pulse and try counts at 0 and 1, pulse lengths
 * from 2, the delay between tries little-endian from 8, pulse delays from 0x0A, and the tail
 * length at 0x0F.
 */
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;

namespace OnlineSOUtils.Utils.CylinderMotorDriverOptions
{
    public class Type2MotorDriverOptionsExtractor : IMotorDriverOptionsExtractor
    {
        public byte[] Extract(ElectronicProductMotorInfoSO motorInfo)
        {
            byte[] result = new byte[16];

            result[0x00] = motorInfo.MotorDriverOptions_2_NumberOfPulses;
            result[0x01] = motorInfo.MotorDriverOptions_2_NumberOfTries;

            // PulseLength needs at least NumberOfPulses entries; e.g. 3 pulses fill offsets 2 to
            // 4.
            for (int i = 0; i < motorInfo.MotorDriverOptions_2_NumberOfPulses; i++)
            {
                result[0x02 + i] = motorInfo.MotorDriverOptions_2_PulseLength[i];
            }

            ArrayUtils.WriteLittleEndian(motorInfo.MotorDriverOptions_2_DelayBetweenTries, 0x08, result);

            // One delay sits between each pair of pulses, so 3 pulses give 2 delays at 0x0A and
            // 0x0B; zero pulses run no iterations.
            for (int i = 0; i < (motorInfo.MotorDriverOptions_2_NumberOfPulses - 1); i++)
            {
                result[0x0A + i] = motorInfo.MotorDriverOptions_2_PulseDelay[i];
            }

            result[0x0F] = motorInfo.MotorDriverOptions_2_LowForceTailLength;

            return result;
        }
    }
}
