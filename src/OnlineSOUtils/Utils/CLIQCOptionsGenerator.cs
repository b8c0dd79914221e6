/*
 * Builds the C options byte array for an electronic product by setting bytes and single bits
 * through the base class setters. Audit, buzzer, LED, online-open, sequence-lock, pairing-mode and
 * syslog settings each go to a fixed byte and bit. The writes are not in index order, and byte 6
 * is written in three separate places. GetBytes supplies the result.
 */
namespace OnlineSOUtils.Utils
{
    using System;
    using OnlineSOs.Entities;
    using OnlineSOs.Enumerations.ElectronicProducts;
    using OnlineSOUtils.Utils.Base;

    public class CLIQCOptionsGenerator : CLIQOptionsGeneratorBase
    {
        /// <summary>
        /// Byte 0 takes AuditRepeatTime cast to byte, and byte 5 takes DelayLockTime as it is,
        /// without a cast.
        /// </summary>
        public byte[] GenerateCOptionsArray(ElectronicProductSO electronicProduct)
        {
            // 0
            SetByte(0, (byte)electronicProduct.ElectronicProductGeneralFeatures.AuditRepeatTime);
            
            // 1
            SetBit(1, 0, electronicProduct.ElectronicProductGeneralFeatures.RecordingInAuditTrailActivated);
            SetBit(1, 1, electronicProduct.ElectronicProductGeneralFeatures.BuzzerActivated);
            SetBit(1, 2, electronicProduct.ElectronicProductGeneralFeatures.LEDOperationActivated);
            SetBit(1, 3, electronicProduct.ElectronicProductGeneralFeatures.AutomaticDSTAdjustment);
            SetBit(1, 4, electronicProduct.ElectronicProductGeneralFeatures.OnlineOpenOverrideCredentials);
            SetBit(1, 6, electronicProduct.ElectronicProductGeneralFeatures.CloseEventRecordingInAuditTrail);

            // 2
            SetBit(2, 0, electronicProduct.ElectronicProductGeneralFeatures.RequireOnlineOpen);
            SetBit(2, 1, electronicProduct.ElectronicProductGeneralFeatures.HandleLogicalGroups);
            SetBit(2, 6, electronicProduct.ElectronicProductCylFeatures.SequenceLock);
            SetBit(2, 7, electronicProduct.ElectronicProductCylFeatures.SequenceLockKeyGroup);

            // 6
            SetBit(6, 2, electronicProduct.ElectronicProductCylFeatures.UseShortTimeSequenceLock);

            // 5
            SetByte(5, electronicProduct.ElectronicProductCylFeatures.DelayLockTime);

            // 6
            SetBit(6, 0, electronicProduct.ElectronicProductKeyFeatures.VerboseNAT);

            // PairingMode is nullable. NormalMode sets bit 4 of byte 6 and SecureMode sets bit 3,
            // while null sets neither bit. Any other value throws ArgumentOutOfRangeException
            // before the syslog bytes are written.
            if (electronicProduct.ElectronicProductKeyFeatures.PairingMode == PairingMode.NormalMode)
            {
                SetBit(6, 4, true);
            }
            else if (electronicProduct.ElectronicProductKeyFeatures.PairingMode == PairingMode.SecureMode)
            {
                SetBit(6, 3, true);
            }
            else if (electronicProduct.ElectronicProductKeyFeatures.PairingMode.HasValue)
            {
                throw new ArgumentOutOfRangeException();
            }

            // 4
            switch (electronicProduct.ElectronicProductGeneralFeatures.CLIQSysLog.SysLogLevel)
            {
                // Levels 1 to 4 each set one bit of byte 4, from bit 2 to bit 5; level 3, for
                // example, sets bit 4. Any other level, including 0, sets no bit here.
                case 1:
                    SetBit(4, 2, true);
                    break;
                case 2:
                    SetBit(4, 3, true);
                    break;
                case 3:
                    SetBit(4, 4, true);
                    break;
                case 4:
                    SetBit(4, 5, true);
                    break;
            }

            // 3
            SetByte(3, (byte)electronicProduct.ElectronicProductGeneralFeatures.CLIQSysLog.SysLogTime);

            // Byte 3, written just above, holds SysLogTime cast to byte, keeping only its low 8
            // bits.
            return GetBytes();
        }
    }
}
