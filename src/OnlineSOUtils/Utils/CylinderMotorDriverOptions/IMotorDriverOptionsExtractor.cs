/*
 * Declares a contract that turns motor info into raw option bytes.
 */
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;

namespace OnlineSOUtils.Utils.CylinderMotorDriverOptions
{
    public interface IMotorDriverOptionsExtractor
    {
        byte[] Extract(ElectronicProductMotorInfoSO motorInfo);
    }
}
