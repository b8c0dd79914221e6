/*
 * Data-contract request carrying what one electronic product record is created from: linked
 * downloader, bootloader and firmware IDs, board data, list size limits, creation mode with user
 * and timestamp, key firmware option flags, motor driver settings in three option profiles, and
 * PAD data with an optional pairing mode. The constructor gives most members a neutral starting
 * value, so a caller assigns only what differs. The class has no other logic. The numeric width of
 * each member (byte, short, ushort or int) sets the range that setting can carry.
 */
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.ElectronicProducts;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Misc.TokenKey;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicProducts
{
    [DataContract]
    public class CreateElectronicProductServerMessage
    {
        /// <summary>
        /// Sets every member listed here to a neutral value: strings empty rather than null,
        /// numbers zero, flags false, and enums at Unknown, Manually or Normal. RequireOnlineOpen,
        /// OnlineOpenOverrideCredentials, ForCLIQConnectKeys, KeyTimeResetAtEveryPOR,
        /// UserShortTimeSequenceLock and PairingMode are not assigned and keep their type defaults:
        /// false, or null for PairingMode. A serializer that skips constructors, as
        /// DataContractSerializer does, applies none of these values to deserialized objects.
        /// </summary>
        public CreateElectronicProductServerMessage()
        {
            this.AccessToken = "";
            // Each instance gets its own new TokenKeySO, so two messages never share one token key
            // object.
            this.TokenKey = new TokenKeySO();
            this.NewIDElectronicProduct = 0;
            this.IDDownloader = 0;
            this.IDBootloader = 0;
            this.IDFirmware = 0;
            this.ElectronicProductType = ElectronicProductTypeSO.Unknown;
            this.Name = "";
            this.Number = 0;
            this.Version = 0;
            this.Notes = "";
            this.Active = false;
            this.BoardNumber = 0;
            this.BoardVersion = 0;
            this.BoardVersionChecked = false;

            //Size Lists
            this.LOTMaxSize = 0;
            this.LOALMaxSize = 0;
            this.NATMaxSize = 0;
            this.FATMaxSize = 0;
            this.ATBufferMaxSize = 0;
            this.LOAKMaxSize = 0;
            this.LOUKMaxSize = 0;
            this.SysLogMaxSize = 0;
            this.MaxTimeWindows = 0;

            this.Mode = ElectronicProductCreationModeSO.Manually;
            this.Username = "";
            // DateTime.Now records the local clock when the object is built, not when it is sent,
            // so a message created early keeps that earlier time unless the caller overwrites it.
            // Here the name resolves to the System.DateTime type, not to the property of the same
            // name, because C# lets a member share its type's name and still reach the type's
            // static members.
            this.DateTime = DateTime.Now;

            //Key Firmware Data
            this.RemotePDOptionsType = RemotePDOptionsTypeSO.Normal;
            this.HandleAlternativePDFCodes = false;
            this.HandleLogicalGroups = false;
            this.WriteToFlashAfterBigCapLoading = false;
            this.SupportCLIQGO = false;
            this.ComponentAssembled = 0;
            this.ShutdownTimeOut = 0;
            this.AuditTrailUsePermited = false;
            this.NATIndexActivated = false;
            this.AuditRepeatTime = 0;
            this.RecordingInAuditTrailActivated = false;
            this.BuzzerActivated = false;
            this.LEDOperationActivated = false;
            this.AutomaticDSTAdjustment = false;
            this.CloseEventRecordingInAuditTrail = false;
            this.HandleSysLog = false;
            this.SysLogLevel = 0;
            this.SysLogTime = 0;
            this.Quartz = false;
            this.ScheduleOverMidNight = false;
            this.QtyTimeWindows = 0;
            this.HandleExpirationRights = false;
            this.KeyHardTry = 0;
            this.GoodIndicationDelay = 0;
            this.BadIndicationDelay = 0;
            this.BatteryNoLoadIsDriven = 0;
            this.BatteryDrivingLoad = 0;
            this.CircularNormalAuditTrail = false;
            this.LoadBigCapTo2_7v = false;
            this.SupportDelayLockOptions = false;
            this.ElectricalClosing = false;
            this.LockSaunaSchedule = false;
            this.SequenceLock = false;
            this.SequenceLockKeyGroup = false;
            this.DelayLockTime = 0;
            this.VerboseNAT = false;
            this.ExternalMemory = 0;

            //Motor Driver
            this.MotorDriver = 0;
            this.MotorHardTry = 0;
            this.MotorDirection = MotorDirectionTypeSO.Unknown;

            //Motor Driver Options
            this.MotorDriverOptions_1_NumberOfPulses = 0;
            this.MotorDriverOptions_1_PulseLength = 0;
            this.MotorDriverOptions_1_DelayBetweenPulses = 0;
            this.MotorDriverOptions_1_NumberOfTries = 0;
            this.MotorDriverOptions_1_DelayBetweenTries = 0;
            this.MotorDriverOptions_1_LowForceTailLength = 0;
            this.MotorDriverOptions_2_NumberOfPulses = 0;
            this.MotorDriverOptions_2_NumberOfTries = 0;
            this.MotorDriverOptions_2_DelayBetweenTries = 0;
            this.MotorDriverOptions_2_LowForceTailLength = 0;
            // Profile 2 keeps per-pulse timings as arrays: six zeroed bytes for pulse lengths and
            // five for pulse delays, where profiles 1 and 3 use single values. Only the
            // constructor sets these lengths; the setters accept an array of any length, or null.
            this.MotorDriverOptions_2_PulseLength = new byte[6];
            this.MotorDriverOptions_2_PulseDelay = new byte[5];
            this.MotorDriverOptions_3_NumberOfPulses = 0;
            this.MotorDriverOptions_3_PulseLength = 0;
            this.MotorDriverOptions_3_DelayBetweenPulses = 0;
            // Profile 3 calls its try count AmountOfTries, where profiles 1 and 2 use
            // NumberOfTries.
            this.MotorDriverOptions_3_AmountOfTries = 0;
            this.MotorDriverOptions_3_DelayBetweenTries = 0;
            this.MotorDriverOptions_3_LowForceTailLength = 0;

            //PAD Firmware Data
            this.ASICType = ASICTypeSO.Unknown;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int NewIDElectronicProduct { get; set; }

        /// <summary>
        /// IDDownloader, IDBootloader and IDFirmware start at zero and are plain ints, so nothing
        /// in this class checks that they refer to existing records.
        /// </summary>
        [DataMember]
        public int IDDownloader { get; set; }

        [DataMember]
        public int IDBootloader { get; set; }

        [DataMember]
        public int IDFirmware { get; set; }

        [DataMember]
        public ElectronicProductTypeSO ElectronicProductType { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public bool Active { get; set; }

        /// <summary>
        /// Board number and version are shorts, holding -32768 to 32767, so a board version of
        /// 40000 does not fit.
        /// </summary>
        [DataMember]
        public short BoardNumber { get; set; }

        [DataMember]
        public short BoardVersion { get; set; }

        [DataMember]
        public bool BoardVersionChecked { get; set; }

        //Size Lists
        [DataMember]
        public int LOTMaxSize { get; set; }

        [DataMember]
        public int LOALMaxSize { get; set; }

        [DataMember]
        public int NATMaxSize { get; set; }

        [DataMember]
        public int FATMaxSize { get; set; }

        [DataMember]
        public int ATBufferMaxSize { get; set; }

        [DataMember]
        public int LOAKMaxSize { get; set; }

        [DataMember]
        public int LOUKMaxSize { get; set; }

        [DataMember]
        public int SysLogMaxSize { get; set; }

        [DataMember]
        public int MaxTimeWindows { get; set; }

        [DataMember]
        public ElectronicProductCreationModeSO Mode { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public DateTime DateTime { get; set; }

        //Key Firmware Data
        [DataMember]
        public RemotePDOptionsTypeSO RemotePDOptionsType { get; set; }

        [DataMember]
        public bool HandleAlternativePDFCodes { get; set; }

        [DataMember]
        public bool HandleLogicalGroups { get; set; }

        [DataMember]
        public bool WriteToFlashAfterBigCapLoading { get; set; }

        [DataMember]
        public bool SupportCLIQGO { get; set; }

        [DataMember]
        public int ComponentAssembled { get; set; }

        /// <summary>
        /// ShutdownTimeOut is a short, while AuditRepeatTime and SysLogTime are ints, so it tops
        /// out at 32767.
        /// </summary>
        [DataMember]
        public short ShutdownTimeOut { get; set; }

        [DataMember]
        public bool AuditTrailUsePermited { get; set; }

        [DataMember]
        public bool NATIndexActivated { get; set; }

        [DataMember]
        public int AuditRepeatTime { get; set; }

        [DataMember]
        public bool RecordingInAuditTrailActivated { get; set; }

        [DataMember]
        public bool BuzzerActivated { get; set; }

        [DataMember]
        public bool LEDOperationActivated { get; set; }

        [DataMember]
        public bool AutomaticDSTAdjustment { get; set; }

        [DataMember]
        public bool CloseEventRecordingInAuditTrail { get; set; }

        /// <summary>
        /// RequireOnlineOpen and OnlineOpenOverrideCredentials are not set in the constructor and
        /// start false by language default.
        /// </summary>
        [DataMember]
        public bool RequireOnlineOpen { get; set; }

        [DataMember]
        public bool OnlineOpenOverrideCredentials { get; set; }

        [DataMember]
        public bool HandleSysLog { get; set; }

        [DataMember]
        public int SysLogLevel { get; set; }

        [DataMember]
        public int SysLogTime { get; set; }

        [DataMember]
        public bool Quartz { get; set; }

        [DataMember]
        public bool ScheduleOverMidNight { get; set; }

        [DataMember]
        public int QtyTimeWindows { get; set; }

        [DataMember]
        public bool HandleExpirationRights { get; set; }

        [DataMember]
        public short KeyHardTry { get; set; }

        [DataMember]
        public short GoodIndicationDelay { get; set; }

        [DataMember]
        public short BadIndicationDelay { get; set; }

        [DataMember]
        public short BatteryNoLoadIsDriven { get; set; }

        [DataMember]
        public short BatteryDrivingLoad { get; set; }

        [DataMember]
        public bool CircularNormalAuditTrail { get; set; }

        [DataMember]
        public bool VerboseNAT { get; set; }

        /// <summary>
        /// ExternalMemory is a byte, 0 to 255, and the constructor sets it to zero.
        /// </summary>
        [DataMember]
        public byte ExternalMemory { get; set; }

        /// <summary>
        /// ForCLIQConnectKeys and KeyTimeResetAtEveryPOR also start false by language default, not
        /// by the constructor.
        /// </summary>
        [DataMember]
        public bool ForCLIQConnectKeys { get; set; }

        [DataMember]
        public bool KeyTimeResetAtEveryPOR { get; set; }

        [DataMember]
        public bool LoadBigCapTo2_7v { get; set; }

        [DataMember]
        public bool SupportDelayLockOptions { get; set; }

        [DataMember]
        public bool ElectricalClosing { get; set; }

        [DataMember]
        public bool LockSaunaSchedule { get; set; }

        [DataMember]
        public bool SequenceLock { get; set; }

        [DataMember]
        public bool SequenceLockKeyGroup { get; set; }

        /// <summary>
        /// UserShortTimeSequenceLock is likewise left at its default of false.
        /// </summary>
        [DataMember]
        public bool UserShortTimeSequenceLock { get; set; }

        /// <summary>
        /// DelayLockTime is a byte, so its values run from 0 to 255.
        /// </summary>
        [DataMember]
        public byte DelayLockTime { get; set; }

        //Motor Driver
        [DataMember]
        public short MotorDriver { get; set; }

        /// <summary>
        /// MotorDriver and MotorHardTry are shorts. MotorDirection starts at Unknown until the
        /// caller picks a direction.
        /// </summary>
        [DataMember]
        public short MotorHardTry { get; set; }

        [DataMember]
        public MotorDirectionTypeSO MotorDirection { get; set; }

        //Motor Driver Options
        [DataMember]
        public byte MotorDriverOptions_1_NumberOfPulses { get; set; }

        [DataMember]
        public byte MotorDriverOptions_1_PulseLength { get; set; }

        [DataMember]
        public byte MotorDriverOptions_1_DelayBetweenPulses { get; set; }

        [DataMember]
        public byte MotorDriverOptions_1_NumberOfTries { get; set; }

        /// <summary>
        /// Profile 1 stores its delay between tries as a ushort, 0 to 65535, while its pulse count,
        /// pulse length and delay between pulses are bytes, 0 to 255. A delay of 300 fits here but
        /// not in DelayBetweenPulses.
        /// </summary>
        [DataMember]
        public ushort MotorDriverOptions_1_DelayBetweenTries { get; set; }

        [DataMember]
        public byte MotorDriverOptions_1_LowForceTailLength { get; set; }

        [DataMember]
        public byte MotorDriverOptions_2_NumberOfPulses { get; set; }

        [DataMember]
        public byte MotorDriverOptions_2_NumberOfTries { get; set; }

        /// <summary>
        /// Starts as six zero bytes from the constructor; a reassigned or deserialized array can
        /// have any length.
        /// </summary>
        [DataMember]
        public byte[] MotorDriverOptions_2_PulseLength { get; set; }

        [DataMember]
        public ushort MotorDriverOptions_2_DelayBetweenTries { get; set; }

        /// <summary>
        /// Starts as five zero bytes from the constructor, one fewer than PulseLength.
        /// </summary>
        [DataMember]
        public byte[] MotorDriverOptions_2_PulseDelay { get; set; }

        [DataMember]
        public byte MotorDriverOptions_2_LowForceTailLength { get; set; }

        [DataMember]
        public byte MotorDriverOptions_3_NumberOfPulses { get; set; }

        /// <summary>
        /// Profile 3 widens pulse length and delay between pulses to ushort, where profile 1 keeps
        /// them as bytes, so a value of 1000 fits here but not in profile 1.
        /// </summary>
        [DataMember]
        public ushort MotorDriverOptions_3_PulseLength { get; set; }

        [DataMember]
        public ushort MotorDriverOptions_3_DelayBetweenPulses { get; set; }

        [DataMember]
        public byte MotorDriverOptions_3_AmountOfTries { get; set; }

        [DataMember]
        public ushort MotorDriverOptions_3_DelayBetweenTries { get; set; }

        [DataMember]
        public byte MotorDriverOptions_3_LowForceTailLength { get; set; }

        //PAD Firmware Data
        [DataMember]
        public ASICTypeSO ASICType { get; set; }

        /// <summary>
        /// Nullable and not assigned in the constructor, so it stays null, meaning no value is set,
        /// until the caller assigns a pairing mode.
        /// </summary>
        [DataMember]
        public PairingMode? PairingMode { get; set; }
    }
}
