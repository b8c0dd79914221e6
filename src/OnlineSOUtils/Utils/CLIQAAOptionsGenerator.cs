/*
 * Packs selected battery, timeout, audit and capacitor settings of an electronic product into an
 * options byte array. It writes through the base class's nibble, byte and bit setters and returns
 * whatever GetBytes yields; each numbered comment marks the byte index its group writes.
 */
namespace OnlineSOUtils.Utils
{
    using OnlineSOs.Entities;
    using OnlineSOUtils.Utils.Base;

    public class CLIQAAOptionsGenerator : CLIQOptionsGeneratorBase
    {
        /// <summary>
        /// Byte 1 holds ShutdownTimeOut divided by 3 with integer division, so 10 becomes 3 and 9
        /// also becomes 3, and the byte cast keeps only the low 8 bits in the default unchecked
        /// context.
        /// </summary>
        public byte[] GenerateAAOptionsArray(ElectronicProductSO electronicProduct)
        {
            // 0
            SetNibble(0, false, (byte)electronicProduct.ElectronicProductKeyFeatures.BatteryNoLoadIsDriven);
            // Both battery values share byte 0, one per nibble, with the bool choosing the half;
            // each is cast to byte first.
            SetNibble(0, true, (byte)electronicProduct.ElectronicProductKeyFeatures.BatteryDrivingLoad);

            // 1
            SetByte(1, (byte)(electronicProduct.ElectronicProductGeneralFeatures.ShutdownTimeOut / 3));

            // 2
            SetBit(2, 0, electronicProduct.ElectronicProductCylFeatures.ElectricalClosing);
            SetBit(2, 1, electronicProduct.ElectronicProductGeneralFeatures.AuditTrailUsePermited);
            SetBit(2, 2, electronicProduct.ElectronicProductKeyFeatures.CircularNormalAuditTrail);
            // Bit 3 of byte 2 is always written as false, whatever the product settings are.
            SetBit(2, 3, false);
            SetBit(2, 4, electronicProduct.ElectronicProductGeneralFeatures.CLIQSysLog.HandleSysLog);
            SetBit(2, 5, electronicProduct.ElectronicProductKeyFeatures.HandleExpirationRights);
            SetBit(2, 6, electronicProduct.ElectronicProductGeneralFeatures.NATIndexActivated);

            // 3
            SetBit(3, 0, electronicProduct.ElectronicProductCylFeatures.LoadBigCapTo2_7v);            
            SetBit(3, 1, electronicProduct.ElectronicProductGeneralFeatures.WriteToFlashAfterBigCapLoading);

            return GetBytes();
        }
    }
}
