/*
 * Ignores the motor info and returns 16 zero bytes, the same size as the other option extractors
 * produce.
 */
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;

namespace OnlineSOUtils.Utils.CylinderMotorDriverOptions
{
    public class NullMotorDriverOptionsExtractor : IMotorDriverOptionsExtractor
    {
        public byte[] Extract(ElectronicProductMotorInfoSO motorInfo)
        {
            return new byte[16];
        }
    }
}
