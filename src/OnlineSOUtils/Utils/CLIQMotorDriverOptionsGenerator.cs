/*
 * Picks a motor-driver options extractor by the product's MotorDriver value and returns that
 * extractor's byte array for the motor info.
 */
namespace OnlineSOUtils.Utils
{
    using CustomExceptions.CLIQ.CylinderMotor;
    using OnlineSOs.Entities;
    using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
    using OnlineSOUtils.Utils.CylinderMotorDriverOptions;

    public class CLIQMotorDriverOptionsGenerator
    {
        /// <summary>
        /// The MotorDriver value is the index into this array: 0 is the null extractor and 1 to 3
        /// are the Type1 to Type3 extractors.
        /// </summary>
        private readonly IMotorDriverOptionsExtractor[] _extractors;

        public CLIQMotorDriverOptionsGenerator()
        {
            _extractors = new IMotorDriverOptionsExtractor[]
            {
                new NullMotorDriverOptionsExtractor(),
                new Type1MotorDriverOptionsExtractor(),
                new Type2MotorDriverOptionsExtractor(),
                new Type3MotorDriverOptionsExtractor()
            };
        }

        public byte[] GenerateMotorDriverOptionsArray(ElectronicProductSO electronicProduct)
        {
            ElectronicProductMotorInfoSO motorInfo = electronicProduct.ElectronicProductCylFeatures.MotorInfo;

            // Values below zero or at least the extractor count (4) throw
            // CLIQCylinderMotorNotValidException before any extractor runs.
            if (motorInfo.MotorDriver < '\0'
                    || motorInfo.MotorDriver >= _extractors.Length)
            {
                throw new CLIQCylinderMotorNotValidException();
            }

            return _extractors[motorInfo.MotorDriver].Extract(motorInfo);
        }
    }
}
