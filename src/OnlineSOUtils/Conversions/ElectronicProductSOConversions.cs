/*
 * Translates electronic-product data between the types ending in SO, the data-model entities, the
 * list and data-model enums, and raw bytes or hex strings. Most methods are switch-based enum
 * mappers or field-by-field copies that either throw a product-specific exception on unknown input
 * or fall back to a default value. Motor driver options share one 16-byte block whose layout
 * depends on MotorDriver: 1 uses offsets 0–6, 2 uses 0–15, 3 uses 0–8, and 0 leaves the block
 * zeroed. GetMotorDriverOptionsBytes and MotorDriverOptionsToHex write that block, and
 * HexToMotorDriverOptions reads it back, so all three must keep the same offsets.
 */
namespace OnlineSOUtils.Conversions
{
    #region Using Directives

    using System;
    using NodaTime;
    using Types.ElectronicProducts;
    using Types.ElectronicProducts.ElectronicProductList;
    using Interfaces.Entities.ElectronicProducts;
    using DataModel.ElectronicProducts;
    using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
    using Optional;
    using OnlineSOs.Enumerations.ElectronicProducts;
    using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
    using CustomExceptions.Entities.ElectronicProducts;
    using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
    using OnlineSOs.Entities;
    using OnlineSOs.Messages.ElectronicProducts;
    using Interfaces.Entities.Misc.ElectronicProducts;
    using DataModel.Misc.ElectronicProducts;
    using OnlineSOs.Enumerations.ASIC;
    using OnlineSOs.Enumerations.CLIQ;

    #endregion

    /// <summary>
    /// Stateless static helpers. Every method depends only on its arguments.
    /// HexToMotorDriverOptions is the one that writes into an object it is given rather than
    /// building a new one.
    /// </summary>
    public static class ElectronicProductSOConversions
    {
        #region Methods

        #region PublicMethods

        /// <summary>
        /// Maps a product-list item type to the SO product type. Only seven list values are
        /// recognised, and anything else yields ElectronicProductTypeSO.None rather than an
        /// exception.
        /// </summary>
        public static ElectronicProductTypeSO ElectronicProductNodeTypeToElectronicProductTypeSO(ElectronicProductListItemType itemType)
        {
            switch (itemType)
            {
                case ElectronicProductListItemType.Cylinder:
                    return ElectronicProductTypeSO.Cylinder;
                case ElectronicProductListItemType.RemoteRim6x91ProfileHalfCylinder:
                    return ElectronicProductTypeSO.RemoteRim6x91ProfileHalfCylinder;
                // RemoteElectronicProductCylinder5PA maps to the 6x93 profile reverse-side
                // variant, not to a same-named SO value.
                case ElectronicProductListItemType.RemoteElectronicProductCylinder5PA:
                    return ElectronicProductTypeSO.RemoteRim6x93ProfileHalfCylinderReverseSide;
                case ElectronicProductListItemType.RemoteRim6x93ProfileHalfCylinder:
                    return ElectronicProductTypeSO.RemoteRim6x93ProfileHalfCylinder;
                // RemoteElectronicProductCylinder5PX maps to the 6x91 profile reverse-side
                // variant.
                case ElectronicProductListItemType.RemoteElectronicProductCylinder5PX:
                    return ElectronicProductTypeSO.RemoteRim6x91ProfileHalfCylinderReverseSide;
                case ElectronicProductListItemType.Key3:
                    return ElectronicProductTypeSO.Key3;
                case ElectronicProductListItemType.Key6:
                    return ElectronicProductTypeSO.Key6;
                // Unlike the byte-based mappers below, an unknown value here does not throw, so
                // callers get None and must handle it themselves.
                default:
                    return ElectronicProductTypeSO.None;
            }
        }   
        
        /// <summary>
        /// Builds a data-model product from an SO by copying each property across, nested groups
        /// included. Nothing is validated or converted except MotorInfo, which goes through
        /// MotorDriverInformationSOToMotorDriverInformation.
        /// </summary>
        public static IElectronicProduct ElectronicProductSOToElectronicProduct(ElectronicProductSO electronicProductSO)
        {
            // The assignments below write into BoardInfo, CLIQListSizes, CreationInformation and
            // the feature groups of this new instance, so those nested objects must already exist
            // once it is constructed; the SO's matching groups must also be non-null.
            IElectronicProduct electronicProduct = new ElectronicProduct();

            electronicProduct.Active = electronicProductSO.Active;
            electronicProduct.ASICType = electronicProductSO.ASICType;
            electronicProduct.Assigned = electronicProductSO.Assigned;            
            electronicProduct.BoardInfo.BoardVersionChecked = electronicProductSO.BoardInfo.BoardVersionChecked;
            electronicProduct.BoardInfo.Number = electronicProductSO.BoardInfo.Number;
            electronicProduct.BoardInfo.Version = electronicProductSO.BoardInfo.Version;
            electronicProduct.CLIQListSizes.ATBufferMaxSize = electronicProductSO.CLIQListSizes.ATBufferMaxSize;
            electronicProduct.CLIQListSizes.FATMaxSize = electronicProductSO.CLIQListSizes.FATMaxSize;
            electronicProduct.CLIQListSizes.LOAKMaxSize = electronicProductSO.CLIQListSizes.LOAKMaxSize;
            electronicProduct.CLIQListSizes.LOALMaxSize = electronicProductSO.CLIQListSizes.LOALMaxSize;
            electronicProduct.CLIQListSizes.LOTMaxSize = electronicProductSO.CLIQListSizes.LOTMaxSize;
            electronicProduct.CLIQListSizes.LOUKMaxSize = electronicProductSO.CLIQListSizes.LOUKMaxSize;
            electronicProduct.CLIQListSizes.MaxTimeWindows = electronicProductSO.CLIQListSizes.MaxTimeWindows;
            electronicProduct.CLIQListSizes.NATMaxSize = electronicProductSO.CLIQListSizes.NATMaxSize;
            electronicProduct.CLIQListSizes.SysLogMaxSize = electronicProductSO.CLIQListSizes.SysLogMaxSize;
            electronicProduct.CreationInformation.DateTime = electronicProductSO.CreationInformation.DateTime;
            electronicProduct.CreationInformation.Username = electronicProductSO.CreationInformation.Username;
            electronicProduct.CreationInformation.Mode = electronicProductSO.CreationInformation.Mode;
            electronicProduct.Deleted = electronicProductSO.Deleted;            
            electronicProduct.ElectronicProductCylFeatures.ElectricalClosing = electronicProductSO.ElectronicProductCylFeatures.ElectricalClosing;
            electronicProduct.ElectronicProductCylFeatures.LoadBigCapTo2_7v= electronicProductSO.ElectronicProductCylFeatures.LoadBigCapTo2_7v;
            electronicProduct.ElectronicProductCylFeatures.LockSaunaSchedule = electronicProductSO.ElectronicProductCylFeatures.LockSaunaSchedule;            
            // MotorInfo is rebuilt as a new IElectronicProductMotorInfo instead of being assigned
            // directly, because the SO and entity use different motor-info types.
            electronicProduct.ElectronicProductCylFeatures.MotorInfo = MotorDriverInformationSOToMotorDriverInformation(electronicProductSO.ElectronicProductCylFeatures.MotorInfo);            
            electronicProduct.ElectronicProductCylFeatures.SequenceLock = electronicProductSO.ElectronicProductCylFeatures.SequenceLock;
            electronicProduct.ElectronicProductCylFeatures.SequenceLockKeyGroup = electronicProductSO.ElectronicProductCylFeatures.SequenceLockKeyGroup;
            electronicProduct.ElectronicProductCylFeatures.UseShortTimeSequenceLock = electronicProductSO.ElectronicProductCylFeatures.UseShortTimeSequenceLock;
            electronicProduct.ElectronicProductCylFeatures.DelayLockTime = electronicProductSO.ElectronicProductCylFeatures.DelayLockTime;
            electronicProduct.ElectronicProductCylFeatures.SupportDelayLockOptions = electronicProductSO.ElectronicProductCylFeatures.SupportDelayLockOptions;
            electronicProduct.ElectronicProductGeneralFeatures.AuditRepeatTime = electronicProductSO.ElectronicProductGeneralFeatures.AuditRepeatTime;
            electronicProduct.ElectronicProductGeneralFeatures.AuditTrailUsePermited = electronicProductSO.ElectronicProductGeneralFeatures.AuditTrailUsePermited;
            electronicProduct.ElectronicProductGeneralFeatures.AutomaticDSTAdjustment = electronicProductSO.ElectronicProductGeneralFeatures.AutomaticDSTAdjustment;
            electronicProduct.ElectronicProductGeneralFeatures.BuzzerActivated = electronicProductSO.ElectronicProductGeneralFeatures.BuzzerActivated;
            electronicProduct.ElectronicProductGeneralFeatures.CLIQSysLog.HandleSysLog = electronicProductSO.ElectronicProductGeneralFeatures.CLIQSysLog.HandleSysLog;
            electronicProduct.ElectronicProductGeneralFeatures.CLIQSysLog.SysLogLevel = electronicProductSO.ElectronicProductGeneralFeatures.CLIQSysLog.SysLogLevel;
            electronicProduct.ElectronicProductGeneralFeatures.CLIQSysLog.SysLogTime = electronicProductSO.ElectronicProductGeneralFeatures.CLIQSysLog.SysLogTime;
            electronicProduct.ElectronicProductGeneralFeatures.CloseEventRecordingInAuditTrail = electronicProductSO.ElectronicProductGeneralFeatures.CloseEventRecordingInAuditTrail;
            electronicProduct.ElectronicProductGeneralFeatures.ComponentAssembled = electronicProductSO.ElectronicProductGeneralFeatures.ComponentAssembled;
            electronicProduct.ElectronicProductGeneralFeatures.HandleLogicalGroups = electronicProductSO.ElectronicProductGeneralFeatures.HandleLogicalGroups;
            electronicProduct.ElectronicProductGeneralFeatures.LEDOperationActivated = electronicProductSO.ElectronicProductGeneralFeatures.LEDOperationActivated;
            electronicProduct.ElectronicProductGeneralFeatures.NATIndexActivated = electronicProductSO.ElectronicProductGeneralFeatures.NATIndexActivated;
            electronicProduct.ElectronicProductGeneralFeatures.RecordingInAuditTrailActivated = electronicProductSO.ElectronicProductGeneralFeatures.RecordingInAuditTrailActivated;
            electronicProduct.ElectronicProductGeneralFeatures.ShutdownTimeOut = electronicProductSO.ElectronicProductGeneralFeatures.ShutdownTimeOut;
            electronicProduct.ElectronicProductGeneralFeatures.SupportCLIQGO = electronicProductSO.ElectronicProductGeneralFeatures.SupportCLIQGO;
            electronicProduct.ElectronicProductGeneralFeatures.WriteToFlashAfterBigCapLoading = electronicProductSO.ElectronicProductGeneralFeatures.WriteToFlashAfterBigCapLoading;
            electronicProduct.ElectronicProductGeneralFeatures.RequireOnlineOpen = electronicProductSO.ElectronicProductGeneralFeatures.RequireOnlineOpen;
            electronicProduct.ElectronicProductGeneralFeatures.OnlineOpenOverrideCredentials = electronicProductSO.ElectronicProductGeneralFeatures.OnlineOpenOverrideCredentials;
            electronicProduct.ElectronicProductKeyFeatures.BadIndicationDelay = electronicProductSO.ElectronicProductKeyFeatures.BadIndicationDelay;
            electronicProduct.ElectronicProductKeyFeatures.BatteryDrivingLoad = electronicProductSO.ElectronicProductKeyFeatures.BatteryDrivingLoad;
            electronicProduct.ElectronicProductKeyFeatures.BatteryNoLoadIsDriven = electronicProductSO.ElectronicProductKeyFeatures.BatteryNoLoadIsDriven;
            electronicProduct.ElectronicProductKeyFeatures.CircularNormalAuditTrail = electronicProductSO.ElectronicProductKeyFeatures.CircularNormalAuditTrail;
            electronicProduct.ElectronicProductKeyFeatures.GoodIndicationDelay = electronicProductSO.ElectronicProductKeyFeatures.GoodIndicationDelay;
            electronicProduct.ElectronicProductKeyFeatures.HandleExpirationRights = electronicProductSO.ElectronicProductKeyFeatures.HandleExpirationRights;
            electronicProduct.ElectronicProductKeyFeatures.KeyHardTry = electronicProductSO.ElectronicProductKeyFeatures.KeyHardTry;
            electronicProduct.ElectronicProductKeyFeatures.QtyTimeWindows = electronicProductSO.ElectronicProductKeyFeatures.QtyTimeWindows;
            electronicProduct.ElectronicProductKeyFeatures.Quartz = electronicProductSO.ElectronicProductKeyFeatures.Quartz;
            electronicProduct.ElectronicProductKeyFeatures.ScheduleOverMidNight = electronicProductSO.ElectronicProductKeyFeatures.ScheduleOverMidNight;
            electronicProduct.ElectronicProductKeyFeatures.VerboseNAT = electronicProductSO.ElectronicProductKeyFeatures.VerboseNAT;
            electronicProduct.ElectronicProductKeyFeatures.ExternalMemory = electronicProductSO.ElectronicProductKeyFeatures.ExternalMemory;
            electronicProduct.ElectronicProductKeyFeatures.ForCLIQConnectKeys = electronicProductSO.ElectronicProductKeyFeatures.ForCLIQConnectKeys;
            electronicProduct.ElectronicProductKeyFeatures.KeyTimeResetAtEveryPOR = electronicProductSO.ElectronicProductKeyFeatures.KeyTimeResetAtEveryPOR;
            electronicProduct.ElectronicProductKeyFeatures.PairingMode = electronicProductSO.ElectronicProductKeyFeatures.PairingMode;            
            electronicProduct.ElectronicProductRemotePDFeatures.HandleAlternativePDFCodes = electronicProductSO.ElectronicProductRemotePDFeatures.HandleAlternativePDFCodes;
            electronicProduct.ElectronicProductRemotePDFeatures.RemotePDOptionsType = electronicProductSO.ElectronicProductRemotePDFeatures.RemotePDOptionsType;
            electronicProduct.ElectronicProductType = electronicProductSO.ElectronicProductType;
            electronicProduct.ID = electronicProductSO.ID;
            electronicProduct.Name = electronicProductSO.Name;
            electronicProduct.Notes = electronicProductSO.Notes;
            electronicProduct.Number = electronicProductSO.Number;
            // The SO's IDBootloader, IDDownloader, IDFirmware and IDInstallation land in the
            // entity's Ref_-prefixed properties; the values themselves are copied unchanged.
            electronicProduct.Ref_IDBootloader = electronicProductSO.IDBootloader;
            electronicProduct.Ref_IDDownloader = electronicProductSO.IDDownloader;
            electronicProduct.Ref_IDFirmware = electronicProductSO.IDFirmware;
            electronicProduct.Ref_IDInstallation = electronicProductSO.IDInstallation;
            electronicProduct.Version = electronicProductSO.Version;
            // RecordVersion and Guid are carried over as-is, so the entity keeps the SO's identity
            // and record version rather than getting fresh ones.
            electronicProduct.RecordVersion = electronicProductSO.RecordVersion;
            electronicProduct.Guid = electronicProductSO.Guid;

            return electronicProduct;
        }

        /// <summary>
        /// Decodes a stored byte into the remote PD option. Only 0, 1 and 2 are accepted, mapping
        /// to None, Delay and ShortPulse in that order.
        /// </summary>
        public static RemotePDOptionsTypeSO ByteToRemotePDOptionsTypeSO(byte remotePDOptionsType)
        {
            switch (remotePDOptionsType)
            {
                case 0:
                    return RemotePDOptionsTypeSO.None;
                case 1:
                    return RemotePDOptionsTypeSO.Delay;
                case 2:
                    return RemotePDOptionsTypeSO.ShortPulse;
                // Any other byte, for example 3, raises
                // ElectronicProductsRemotePDOptionsTypeNotValidException carrying that byte.
                default:
                    throw new ElectronicProductsRemotePDOptionsTypeNotValidException(remotePDOptionsType);
            }
        }

        /// <summary>
        /// Packs the motor options into the 16-byte block via GetMotorDriverOptionsBytes, then
        /// renders the bytes as text with MiscSOConversions.BytesToHexadecimal.
        /// HexToMotorDriverOptions reverses it.
        /// </summary>
        public static string MotorDriverOptionsSOToHex(ElectronicProductMotorInfoSO motorInfo)
        {
            return MiscSOConversions.BytesToHexadecimal(GetMotorDriverOptionsBytes(motorInfo));
        }

        /// <summary>
        /// Unpacks a hex string produced by MotorDriverOptionsSOToHex into the option fields
        /// selected by motorInfo.MotorDriver. MotorDriver must already be set on motorInfo before
        /// the call, because it picks the byte layout. The fields are written on the passed object,
        /// which is then returned.
        /// </summary>
        public static ElectronicProductMotorInfoSO HexToMotorDriverOptions(string motorDriverOptions, ElectronicProductMotorInfoSO motorInfo)
        {

            // The string is parsed before MotorDriver is examined, so it is converted even when
            // driver 0 ignores the result. The branches below index into this array directly:
            // driver 1 reads up to offset 6, driver 3 up to 8, and driver 2 up to 15.
            byte[] motorDriverOptionsBytes = MiscSOConversions.HexadecimalToBytes(motorDriverOptions);

            // Driver 0 carries no options, so motorInfo comes back untouched.
            if (motorInfo.MotorDriver == 0)
            {
                return motorInfo;
            }
            else if (motorInfo.MotorDriver == 1)
            {
                motorInfo.MotorDriverOptions_1_NumberOfPulses = motorDriverOptionsBytes[0];
                motorInfo.MotorDriverOptions_1_PulseLength = motorDriverOptionsBytes[1];
                motorInfo.MotorDriverOptions_1_DelayBetweenPulses = motorDriverOptionsBytes[2];
                motorInfo.MotorDriverOptions_1_NumberOfTries = motorDriverOptionsBytes[3];
                // Two-byte values are big-endian: high byte first. For example, bytes[4] = 0x12
                // and bytes[5] = 0x34 give 0x1234, which is 4660.
                motorInfo.MotorDriverOptions_1_DelayBetweenTries = (ushort)((motorDriverOptionsBytes[4] << 8) | motorDriverOptionsBytes[5]);
                motorInfo.MotorDriverOptions_1_LowForceTailLength = motorDriverOptionsBytes[6];

                return motorInfo;
            }
            else if (motorInfo.MotorDriver == 2)
            {
                motorInfo.MotorDriverOptions_2_NumberOfPulses = motorDriverOptionsBytes[0];
                motorInfo.MotorDriverOptions_2_NumberOfTries = motorDriverOptionsBytes[1];

                // Fills the existing PulseLength array from offset 2, one byte per element. The
                // array's own length decides how many bytes are read, not NumberOfPulses, so the
                // array must already be allocated. The encoder keeps offsets 2 to 7 for these
                // values.
                for (int i = 0; i < motorInfo.MotorDriverOptions_2_PulseLength.Length; i++)
                {
                    motorInfo.MotorDriverOptions_2_PulseLength[i] = motorDriverOptionsBytes[2 + i];
                }

                // DelayBetweenTries sits at fixed offsets 8 and 9, again high byte first, whatever
                // the pulse count.
                motorInfo.MotorDriverOptions_2_DelayBetweenTries = (ushort)((motorDriverOptionsBytes[8] << 8) | motorDriverOptionsBytes[9]);

                // PulseDelay is filled from offset 10 with one byte per existing array element.
                // The encoder reserves offsets 10 to 14 for these values.
                for (int i = 0; i < motorInfo.MotorDriverOptions_2_PulseDelay.Length; i++)
                {
                    motorInfo.MotorDriverOptions_2_PulseDelay[i] = motorDriverOptionsBytes[10 + i];
                }                

                // The low-force tail length always occupies the last byte, offset 15.
                motorInfo.MotorDriverOptions_2_LowForceTailLength = motorDriverOptionsBytes[15]; 

                return motorInfo;
            }
            else if (motorInfo.MotorDriver == 3)
            {
                motorInfo.MotorDriverOptions_3_NumberOfPulses = motorDriverOptionsBytes[0];
                // Driver 3 stores pulse length and delay between pulses as 16-bit big-endian
                // pairs, so its layout is denser than driver 1's. For example, bytes 1 and 2 of
                // 0x01, 0xF4 give a PulseLength of 500.
                motorInfo.MotorDriverOptions_3_PulseLength = (ushort)((motorDriverOptionsBytes[1] << 8) | motorDriverOptionsBytes[2]);
                motorInfo.MotorDriverOptions_3_DelayBetweenPulses = (ushort)((motorDriverOptionsBytes[3] << 8) | motorDriverOptionsBytes[4]);
                motorInfo.MotorDriverOptions_3_AmountOfTries = motorDriverOptionsBytes[5];
                motorInfo.MotorDriverOptions_3_DelayBetweenTries = (ushort)((motorDriverOptionsBytes[6] << 8) | motorDriverOptionsBytes[7]);
                motorInfo.MotorDriverOptions_3_LowForceTailLength = motorDriverOptionsBytes[8];

  
                return motorInfo;
            }
            else
            {
                // Any MotorDriver other than 0 to 3 throws
                // ElectronicProductsCylinderMotorDriverNotValidException with the driver value
                // cast to a byte.
                throw new ElectronicProductsCylinderMotorDriverNotValidException((byte)motorInfo.MotorDriver);
            }
        }

        /// <summary>
        /// Serialises motorInfo's options for its MotorDriver into the fixed 16-byte layout that
        /// HexToMotorDriverOptions reads.
        /// </summary>
        public static byte[] GetMotorDriverOptionsBytes(ElectronicProductMotorInfoSO motorInfo)
        {
            // The block is always 16 bytes and starts zeroed, so every unused offset is written as
            // 0.
            var bytes = new byte[16];

            switch (motorInfo.MotorDriver)
            {
                // Driver 0, and any unrecognised driver (see default), leaves all 16 bytes at zero
                // instead of throwing. The decoder does throw for an unrecognised driver.
                case 0:
                    break;
                case 1:
                    bytes[0] = motorInfo.MotorDriverOptions_1_NumberOfPulses;
                    bytes[1] = motorInfo.MotorDriverOptions_1_PulseLength;
                    bytes[2] = motorInfo.MotorDriverOptions_1_DelayBetweenPulses;
                    bytes[3] = motorInfo.MotorDriverOptions_1_NumberOfTries;
                    // DelayBetweenTries is split high byte first. For example, 4660 (0x1234)
                    // becomes bytes[4] = 0x12 and bytes[5] = 0x34.
                    bytes[4] = (byte)(motorInfo.MotorDriverOptions_1_DelayBetweenTries >> 8);
                    bytes[5] = (byte)(motorInfo.MotorDriverOptions_1_DelayBetweenTries & 0x00ff);
                    bytes[6] = motorInfo.MotorDriverOptions_1_LowForceTailLength;
                    break;
                case 2:
                    bytes[0] = motorInfo.MotorDriverOptions_2_NumberOfPulses;
                    bytes[1] = motorInfo.MotorDriverOptions_2_NumberOfTries;

                    // Only the first NumberOfPulses entries of PulseLength are written, and later
                    // slots up to offset 7 stay zero. For example, with NumberOfPulses = 3,
                    // offsets 2, 3 and 4 are filled. PulseLength must hold at least NumberOfPulses
                    // elements.
                    for (int i = 0; i < motorInfo.MotorDriverOptions_2_NumberOfPulses; i++)
                    {
                        bytes[2 + i] = motorInfo.MotorDriverOptions_2_PulseLength[i];
                    }

                    bytes[8] = (byte)(motorInfo.MotorDriverOptions_2_DelayBetweenTries >> 8);
                    bytes[9] = (byte)(motorInfo.MotorDriverOptions_2_DelayBetweenTries & 0x00ff);

                    // There is one delay per gap between pulses, so NumberOfPulses - 1 entries go
                    // to offsets 10 onward. With 3 pulses, offsets 10 and 11 are filled. With 0
                    // pulses, the bound is -1 because the byte is promoted to int, so the loop
                    // does not run.
                    for (int i = 0; i < motorInfo.MotorDriverOptions_2_NumberOfPulses - 1; i++)
                    {
                        bytes[10 + i] = motorInfo.MotorDriverOptions_2_PulseDelay[i];
                    }   
                    
                    // The tail length is pinned to offset 15 regardless of how many pulse or delay
                    // slots were used.
                    bytes[15] = motorInfo.MotorDriverOptions_2_LowForceTailLength;
                    break;
                // Driver 3 packs NumberOfPulses, then big-endian PulseLength and
                // DelayBetweenPulses, AmountOfTries, big-endian DelayBetweenTries, and finally the
                // tail length at offset 8.
                case 3:
                    bytes[0] = motorInfo.MotorDriverOptions_3_NumberOfPulses;
                    bytes[1] = (byte)(motorInfo.MotorDriverOptions_3_PulseLength >> 8);
                    bytes[2] = (byte)(motorInfo.MotorDriverOptions_3_PulseLength & 0x00ff);
                    bytes[3] = (byte)(motorInfo.MotorDriverOptions_3_DelayBetweenPulses >> 8);
                    bytes[4] = (byte)(motorInfo.MotorDriverOptions_3_DelayBetweenPulses & 0x00ff);
                    bytes[5] = motorInfo.MotorDriverOptions_3_AmountOfTries;
                    bytes[6] = (byte)(motorInfo.MotorDriverOptions_3_DelayBetweenTries >> 8);
                    bytes[7] = (byte)(motorInfo.MotorDriverOptions_3_DelayBetweenTries & 0x00ff);
                    bytes[8] = motorInfo.MotorDriverOptions_3_LowForceTailLength;
                    break;
                // An unknown driver produces an all-zero block silently.
                default:
                    break;
            }

            return bytes;
        }

        /// <summary>
        /// Maps the data-model motor direction to the SO direction, covering all four values:
        /// Normal, Reversed, Push and Pull.
        /// </summary>
        public static MotorDirectionTypeSO MotorDirectionTypeToMotorDirectionTypeSO(MotorDirectionType type)
        {
            switch (type)
            {
                case MotorDirectionType.Normal:
                    return MotorDirectionTypeSO.Normal;

                case MotorDirectionType.Reversed:
                    return MotorDirectionTypeSO.Reversed;

                case MotorDirectionType.Push:
                    return MotorDirectionTypeSO.Push;

                case MotorDirectionType.Pull:
                    return MotorDirectionTypeSO.Pull;

                // An unmatched value throws the motor-driver exception, not a direction-specific
                // one, with the enum cast to a byte.
                default:
                    throw new ElectronicProductsCylinderMotorDriverNotValidException((byte)type);
            }
        }

        /// <summary>
        /// The reverse mapping accepts only Push and Pull. Normal and Reversed fall into the
        /// default branch and throw, even though the forward mapping above accepts them.
        /// </summary>
        public static MotorDirectionType MotorDirectionTypeSOToMotorDirectionType(MotorDirectionTypeSO type)
        {
            switch (type)
            {
                case MotorDirectionTypeSO.Push:
                    return MotorDirectionType.Push;

                case MotorDirectionTypeSO.Pull:
                    return MotorDirectionType.Pull;

                default:
                    throw new ElectronicProductsCylinderMotorDriverNotValidException((byte)type);
            }
        }

        /// <summary>
        /// Decodes a stored direction byte: 0 is Push and 1 is Pull. Any other byte throws the
        /// motor-driver exception with that byte.
        /// </summary>
        public static MotorDirectionTypeSO ByteToMotorDirectionTypeSO(byte motorDirectionType)
        {
            switch (motorDirectionType)
            {
                case 0:
                    return MotorDirectionTypeSO.Push;
                case 1:
                    return MotorDirectionTypeSO.Pull;
                default:
                    throw new ElectronicProductsCylinderMotorDriverNotValidException(motorDirectionType);
            }
        }

         /// <summary>
         /// Returns the enum's underlying numeric value. It matches ByteToMotorDirectionTypeSO only
         /// if Push and Pull are backed by 0 and 1.
         /// </summary>
         public static byte MotorDirectionTypeSOToByte(MotorDirectionTypeSO type)
        {
            return (byte)type;
        }

        /// <summary>
        /// Returns the creation mode's underlying numeric value.
        /// ByteToElectronicProductCreationModeSO accepts only 1 to 4 on the way back.
        /// </summary>
        public static byte ElectronicProductCreationModeSOToByte(ElectronicProductCreationModeSO mode)
        {
            return (byte)mode;
        }

        /// <summary>
        /// Decodes a stored creation-mode byte: 1 is Production, 2 is Military, 3 is Test and 4 is
        /// Development.
        /// </summary>
        public static ElectronicProductCreationModeSO ByteToElectronicProductCreationModeSO(byte mode)
        {
            switch (mode)
            {                
                case 1: 
                    return ElectronicProductCreationModeSO.Production;
                case 2:
                    return ElectronicProductCreationModeSO.Military;
                case 3:
                    return ElectronicProductCreationModeSO.Test;
                case 4:
                    return ElectronicProductCreationModeSO.Development;
                // Zero and anything above 4 throw ElectronicProductsCreationModeNotValidException,
                // so a zeroed or unset byte is rejected rather than defaulted.
                default:
                    throw new ElectronicProductsCreationModeNotValidException(mode);
            }
        }

        /// <summary>
        /// Decodes a stored ASIC byte: 1 is Omega, 2 is Rijndael and 3 is Sigma. Any other value, 0
        /// included, throws ElectronicProductsASICTypeNotValidException.
        /// </summary>
        public static ASICTypeSO ByteToASICTypeSO(byte asicType)
        {
            switch (asicType)
            {
                case 1:
                    return ASICTypeSO.Omega;
                case 2:
                    return ASICTypeSO.Rijndael;
                case 3:
                    return ASICTypeSO.Sigma;
                default:
                    throw new ElectronicProductsASICTypeNotValidException(asicType);
            }
        }

        /// <summary>
        /// Returns the ASIC enum's underlying value without range checking. Decoding back accepts
        /// only 1 to 3.
        /// </summary>
        public static byte ASICTypeSOToByte(ASICTypeSO type)
        {
            return (byte)type;
        }

        /// <summary>
        /// Returns the product type's underlying value without checking.
        /// ByteToElectronicProductTypeSO accepts only 1 to 10, so a None value cast here will not
        /// decode back.
        /// </summary>
        public static byte ElectronicProductTypeSOToByte(ElectronicProductTypeSO electronicProductType)
        {
            return (byte)electronicProductType;
        }

        /// <summary>
        /// Decodes a stored product-type byte in the range 1 to 10. The order is Cylinder, then the
        /// three remote-rim profiles 6x3, 6x91 and 6x93, then their reverse-side variants in the
        /// same order, then Key3, Key6 and ApplicationKey33.
        /// </summary>
        public static ElectronicProductTypeSO ByteToElectronicProductTypeSO(byte electronicProductType)
        {
            switch (electronicProductType)
            {
                case 1:
                    return ElectronicProductTypeSO.Cylinder;
                case 2:
                    return ElectronicProductTypeSO.RemoteRim6x3ProfileHalfCylinder;
                case 3:
                    return ElectronicProductTypeSO.RemoteRim6x91ProfileHalfCylinder;
                case 4:
                    return ElectronicProductTypeSO.RemoteRim6x93ProfileHalfCylinder;
                case 5:
                    return ElectronicProductTypeSO.RemoteRim6x3ProfileHalfCylinderReverseSide;
                case 6:
                    return ElectronicProductTypeSO.RemoteRim6x91ProfileHalfCylinderReverseSide;
                case 7:
                    return ElectronicProductTypeSO.RemoteRim6x93ProfileHalfCylinderReverseSide;
                case 8:
                    return ElectronicProductTypeSO.Key3;
                case 9:
                    return ElectronicProductTypeSO.Key6;
                case 10:
                    return ElectronicProductTypeSO.ApplicationKey33;                
                // Any byte outside 1 to 10 throws ElectronicProductsTypeNotValidException. Unlike
                // the list-item mapper, there is no None fallback here.
                default:
                    throw new ElectronicProductsTypeNotValidException(electronicProductType);
            }
        }

        /// <summary>
        /// Maps the data-model product type to the SO type one-to-one by name for the same ten
        /// values the byte decoder accepts. Anything else throws
        /// ElectronicProductsTypeNotValidException with the value cast to a byte.
        /// </summary>
        public static ElectronicProductTypeSO ElectronicProductTypeToElectronicProductSOType(ElectronicProductType electronicProductType)
        {
            switch (electronicProductType)
            {
                case ElectronicProductType.Cylinder:
                    return ElectronicProductTypeSO.Cylinder;
                case ElectronicProductType.RemoteRim6x3ProfileHalfCylinder:
                    return ElectronicProductTypeSO.RemoteRim6x3ProfileHalfCylinder;
                case ElectronicProductType.RemoteRim6x91ProfileHalfCylinder:
                    return ElectronicProductTypeSO.RemoteRim6x91ProfileHalfCylinder;
                case ElectronicProductType.RemoteRim6x93ProfileHalfCylinder:
                    return ElectronicProductTypeSO.RemoteRim6x93ProfileHalfCylinder;
                case ElectronicProductType.RemoteRim6x3ProfileHalfCylinderReverseSide:
                    return ElectronicProductTypeSO.RemoteRim6x3ProfileHalfCylinderReverseSide;
                case ElectronicProductType.RemoteRim6x91ProfileHalfCylinderReverseSide:
                    return ElectronicProductTypeSO.RemoteRim6x91ProfileHalfCylinderReverseSide;
                case ElectronicProductType.RemoteRim6x93ProfileHalfCylinderReverseSide:
                    return ElectronicProductTypeSO.RemoteRim6x93ProfileHalfCylinderReverseSide;
                case ElectronicProductType.Key3:
                    return ElectronicProductTypeSO.Key3;
                case ElectronicProductType.Key6:
                    return ElectronicProductTypeSO.Key6;
                case ElectronicProductType.ApplicationKey33:
                    return ElectronicProductTypeSO.ApplicationKey33;
                default:
                    throw new ElectronicProductsTypeNotValidException((byte)electronicProductType);
            }
        }

        /// <summary>
        /// Builds the same 16-byte motor-options block as GetMotorDriverOptionsBytes, using the
        /// option fields of a create-product server message instead of an SO, and returns it as
        /// hex. Both layouts must stay identical so that HexToMotorDriverOptions can decode either
        /// result.
        /// </summary>
        public static string MotorDriverOptionsToHex(CreateElectronicProductServerMessage electronicProduct)
        {
            // The block starts zeroed. Driver 0 and unknown drivers return it unchanged, so their
            // hex encodes 16 zero bytes.
            byte[] motorDriversOptions = new byte[16];

            switch (electronicProduct.MotorDriver)
            {
                case 0:
                    break;
                case 1:
                    motorDriversOptions[0] = electronicProduct.MotorDriverOptions_1_NumberOfPulses;
                    motorDriversOptions[1] = electronicProduct.MotorDriverOptions_1_PulseLength;
                    motorDriversOptions[2] = electronicProduct.MotorDriverOptions_1_DelayBetweenPulses;
                    motorDriversOptions[3] = electronicProduct.MotorDriverOptions_1_NumberOfTries;
                    motorDriversOptions[4] = (byte)(electronicProduct.MotorDriverOptions_1_DelayBetweenTries >> 8);
                    motorDriversOptions[5] = (byte)(electronicProduct.MotorDriverOptions_1_DelayBetweenTries & 0x00ff);
                    motorDriversOptions[6] = electronicProduct.MotorDriverOptions_1_LowForceTailLength;
                    break;
                case 2:
                    motorDriversOptions[0] = electronicProduct.MotorDriverOptions_2_NumberOfPulses;
                    motorDriversOptions[1] = electronicProduct.MotorDriverOptions_2_NumberOfTries;

                    // Only NumberOfPulses pulse lengths are copied into offsets 2 onward. The
                    // message's PulseLength must hold at least that many entries.
                    for (int i = 0; i < electronicProduct.MotorDriverOptions_2_NumberOfPulses; i++)
                    {
                        motorDriversOptions[2 + i] = electronicProduct.MotorDriverOptions_2_PulseLength[i];
                    }

                    motorDriversOptions[8] = (byte)(electronicProduct.MotorDriverOptions_2_DelayBetweenTries >> 8);
                    motorDriversOptions[9] = (byte)(electronicProduct.MotorDriverOptions_2_DelayBetweenTries & 0x00ff);

                    // One delay per gap between pulses: NumberOfPulses - 1 entries from offset 10.
                    // With zero pulses the bound is -1 and nothing is copied.
                    for (int i = 0; i < electronicProduct.MotorDriverOptions_2_NumberOfPulses - 1; i++)
                    {
                        motorDriversOptions[10 + i] = electronicProduct.MotorDriverOptions_2_PulseDelay[i];
                    }   
                    
                    motorDriversOptions[15] = electronicProduct.MotorDriverOptions_2_LowForceTailLength;
                    break;
                case 3:
                    motorDriversOptions[0] = electronicProduct.MotorDriverOptions_3_NumberOfPulses;
                    motorDriversOptions[1] = (byte)(electronicProduct.MotorDriverOptions_3_PulseLength >> 8);
                    motorDriversOptions[2] = (byte)(electronicProduct.MotorDriverOptions_3_PulseLength & 0x00ff);
                    motorDriversOptions[3] = (byte)(electronicProduct.MotorDriverOptions_3_DelayBetweenPulses >> 8);
                    motorDriversOptions[4] = (byte)(electronicProduct.MotorDriverOptions_3_DelayBetweenPulses & 0x00ff);
                    motorDriversOptions[5] = electronicProduct.MotorDriverOptions_3_AmountOfTries;
                    motorDriversOptions[6] = (byte)(electronicProduct.MotorDriverOptions_3_DelayBetweenTries >> 8);
                    motorDriversOptions[7] = (byte)(electronicProduct.MotorDriverOptions_3_DelayBetweenTries & 0x00ff);
                    motorDriversOptions[8] = electronicProduct.MotorDriverOptions_3_LowForceTailLength;
                    break;
                default:
                    break;
            }

            return MiscSOConversions.BytesToHexadecimal(motorDriversOptions);
        }

        /// <summary>
        /// Converts the SO motor info into a new data-model instance, copying the direction, the
        /// driver, the hard-try value and every option field for all three driver layouts,
        /// whichever driver is selected.
        /// </summary>
        public static IElectronicProductMotorInfo MotorDriverInformationSOToMotorDriverInformation(ElectronicProductMotorInfoSO motorDriverInfoSO)
        {
            // The PulseDelay and PulseLength arrays are assigned by reference, so the new instance
            // and the SO share the same array objects. A change to an element through one is
            // visible through the other.
            return new ElectronicProductMotorInfo()
            {
                MotorDirection = motorDriverInfoSO.MotorDirection,
                MotorDriver = motorDriverInfoSO.MotorDriver,
                MotorHardTry = motorDriverInfoSO.MotorHardTry,
                MotorDriverOptions_1_DelayBetweenPulses = motorDriverInfoSO.MotorDriverOptions_1_DelayBetweenPulses,
                MotorDriverOptions_1_DelayBetweenTries = motorDriverInfoSO.MotorDriverOptions_1_DelayBetweenTries,
                MotorDriverOptions_1_LowForceTailLength = motorDriverInfoSO.MotorDriverOptions_1_LowForceTailLength,
                MotorDriverOptions_1_NumberOfPulses = motorDriverInfoSO.MotorDriverOptions_1_NumberOfPulses,
                MotorDriverOptions_1_NumberOfTries = motorDriverInfoSO.MotorDriverOptions_1_NumberOfTries,
                MotorDriverOptions_1_PulseLength = motorDriverInfoSO.MotorDriverOptions_1_PulseLength,
                MotorDriverOptions_2_DelayBetweenTries = motorDriverInfoSO.MotorDriverOptions_2_DelayBetweenTries,
                MotorDriverOptions_2_LowForceTailLength = motorDriverInfoSO.MotorDriverOptions_2_LowForceTailLength,
                MotorDriverOptions_2_NumberOfPulses = motorDriverInfoSO.MotorDriverOptions_2_NumberOfPulses,
                MotorDriverOptions_2_NumberOfTries = motorDriverInfoSO.MotorDriverOptions_2_NumberOfTries,
                MotorDriverOptions_2_PulseDelay = motorDriverInfoSO.MotorDriverOptions_2_PulseDelay,
                MotorDriverOptions_2_PulseLength = motorDriverInfoSO.MotorDriverOptions_2_PulseLength,
                MotorDriverOptions_3_NumberOfPulses = motorDriverInfoSO.MotorDriverOptions_3_NumberOfPulses,
                MotorDriverOptions_3_PulseLength = motorDriverInfoSO.MotorDriverOptions_3_PulseLength,
                MotorDriverOptions_3_DelayBetweenPulses = motorDriverInfoSO.MotorDriverOptions_3_DelayBetweenPulses,
                MotorDriverOptions_3_AmountOfTries = motorDriverInfoSO.MotorDriverOptions_3_AmountOfTries,
                MotorDriverOptions_3_DelayBetweenTries = motorDriverInfoSO.MotorDriverOptions_3_DelayBetweenTries,
                MotorDriverOptions_3_LowForceTailLength = motorDriverInfoSO.MotorDriverOptions_3_LowForceTailLength
            };
        }

        /// <summary>
        /// Maps the data-model export option to the SO export option by name for seven known
        /// values.
        /// </summary>
        public static ExportOptionsElectronicProductSOType ExportOptionsToExportOptionsElectronicProductSOType(
            ExportOptionsElectronicProductType exportOptions)
        {
            switch (exportOptions)
            {
                case ExportOptionsElectronicProductType.LastVersion:
                    return ExportOptionsElectronicProductSOType.LastVersion;
                case ExportOptionsElectronicProductType.Selected:
                    return ExportOptionsElectronicProductSOType.Selected;
                case ExportOptionsElectronicProductType.All:
                    return ExportOptionsElectronicProductSOType.All;
                case ExportOptionsElectronicProductType.ExportToCLIQWeb:
                    return ExportOptionsElectronicProductSOType.ExportToCLIQWeb;
                case ExportOptionsElectronicProductType.ExportToSM3 :
                    return ExportOptionsElectronicProductSOType.ExportToSM3;
                case ExportOptionsElectronicProductType.ExportToSM6 :
                    return ExportOptionsElectronicProductSOType.ExportToSM6;
                case ExportOptionsElectronicProductType.ExportToSM8 :
                    return ExportOptionsElectronicProductSOType.ExportToSM8;
                // An unrecognised export option falls back to ExportToCLIQWeb instead of throwing,
                // so bad input silently becomes that export target.
                default :
                    return ExportOptionsElectronicProductSOType.ExportToCLIQWeb;
            }
        }

        /// <summary>
        /// Copies the four import counters (Done, News, Updated and Ignored) from the SO into a new
        /// statistics entity, with no checks or conversion.
        /// </summary>
        public static IImportElectronicProductsStatistics ElectronicProductImportStatisticsSOToElectronicProductImportStatistics(
            ImportElectronicProductsStatisticsSO statisticsSO)
        {
            IImportElectronicProductsStatistics statistics = new ImportElectronicProductsStatistics();

            statistics.Done = statisticsSO.Done;
            statistics.News = statisticsSO.News;
            statistics.Updated = statisticsSO.Updated;
            statistics.Ignored = statisticsSO.Ignored;

            return statistics;
        }

        #endregion

        #endregion
    }
}
