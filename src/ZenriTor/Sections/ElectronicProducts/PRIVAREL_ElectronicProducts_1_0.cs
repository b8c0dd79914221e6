/*
 * Holds one electronic-product record as a flat set of properties and moves it to and from the
 * owning PRIVAREL's SectionStream. Write and Read first let the base class handle its own part.
 * Then, if CanReadorWriteMoreFields accepts the version for threshold 1000, they stream every
 * property in one fixed order through the PRIVAREL typed helpers. Nothing but position identifies
 * a field, so Read must consume exactly the sequence and types that Write emits. Clear resets
 * every property so an instance can be reused. Derived classes extend all three methods by adding
 * their own gated blocks after these fields.
 */
using OnlineSOs.Enumerations.ElectronicProducts;
using System;

namespace ZenriTor.Sections.ElectronicProducts
{
    /// <summary>
    /// First layer of a chain of record classes, where each subclass adds properties and appends
    /// them after the block this class writes, so the stream layout only grows at its end.
    /// </summary>
    public class PRIVAREL_ElectronicProducts_1_0 : PRIVAREL_SectionDataBase
    {
        /// <summary>
        /// Protected, so only derived classes can create it. The PRIVAREL given here goes to the
        /// base, and Read and Write reach the stream and the helpers through this.PRIVAREL.
        /// </summary>
        protected PRIVAREL_ElectronicProducts_1_0(PRIVAREL privarel)
            : base(privarel)
        {
        }

        /// <summary>
        /// Properties are declared in the exact order Write and Read stream them, which makes this
        /// list a readable map of the layout; the Write and Read bodies, not the declarations, are
        /// what actually define it.
        /// </summary>
        public int IDInstallation { get; set; }
        public int ID { get; set; }
        public int IDDownloader { get; set; }
        public int IDBootloader { get; set; }
        public int IDFirmware { get; set; }
        /// <summary>
        /// Byte-typed properties go through WriteByte and ReadByte, while int, short, bool, text
        /// and date properties each have their own helper. Changing a property's C# type therefore
        /// changes which helper handles it and what Read expects at that position.
        /// </summary>
        public byte ASICType { get; set; }
        public byte ElectronicProductType { get; set; }
        /// <summary>
        /// Name, Notes, CreationInfo_Username and Features_MotorDriverOptions are the string
        /// properties; Clear sets them to null and they are streamed with WriteText and ReadText.
        /// </summary>
        public string Name { get; set; }
        public int Number { get; set; }
        public int Version { get; set; }
        public string Notes { get; set; }
        public bool Deleted { get; set; }
        public bool Active { get; set; }
        public bool Assigned { get; set; }
        public byte CreationInfo_Mode { get; set; }
        public string CreationInfo_Username { get; set; }
        /// <summary>
        /// Streamed with WriteDateTime and ReadDateTime; Clear resets it to new DateTime(), which
        /// is DateTime.MinValue, not the current time.
        /// </summary>
        public DateTime CreationInfo_DateTime { get; set; }
        public int BoardNumber { get; set; }
        public int BoardVersion { get; set; }
        public bool BoardVersionChecked { get; set; }
        /// <summary>
        /// Six separate integers rather than an array, each streamed as its own integer in order 1
        /// through 6, so adding a seventh means new lines in Clear, Write and Read at a chosen
        /// position.
        /// </summary>
        public int CLIQListSizes1 { get; set; }
        public int CLIQListSizes2 { get; set; }
        public int CLIQListSizes3 { get; set; }
        public int CLIQListSizes4 { get; set; }
        public int CLIQListSizes5 { get; set; }
        public int CLIQListSizes6 { get; set; }
        public bool Features_HandleLogicalGroups { get; set; }
        public bool Features_WriteToFlashAfterBigCapLoading { get; set; }
        public bool Features_HandleSysLog { get; set; }
        public int Features_SysLogLevel { get; set; }
        public bool Features_SupportCLIQGO { get; set; }
        public int Features_ComponentAssembled { get; set; }
        public byte Features_RemotePDOptionsType { get; set; }
        public bool Features_HandleAlternativePDFCodes { get; set; }
        public bool Features_Quartz { get; set; }
        public bool Features_ScheduleOverMidNight { get; set; }
        public int Features_QtyTimeWindows { get; set; }
        public bool Features_HandleExpirationRights { get; set; }
        public short Features_KeyHardTry { get; set; }
        public int Features_GoodIndicationDelay { get; set; }
        public int Features_BadIndicationDelay { get; set; }
        public short Features_MotorDriver { get; set; }
        public short Features_MotorHardTry { get; set; }
        public byte Features_MotorDirection { get; set; }
        public bool Features_LoadBigCapTo2_7v { get; set; }
        public bool Features_SupportDelayLockOptions { get; set; }
        public int BrandingCode { get; set; }
        public bool Features_ElectricalClosing { get; set; }
        public bool Features_LockSaunaSchedule { get; set; }
        public bool Features_SequenceLock { get; set; }
        public int Features_BatteryNoLoadIsDriven { get; set; }
        public int Features_BatteryDrivingLoad { get; set; }
        public bool Features_CircularNormalAuditTrail { get; set; }
        public bool Features_SequenceLockKeyGroup { get; set; }
        public int Features_ShutdownTimeOut { get; set; }
        public bool Features_AuditTrailUsePermited { get; set; }
        public bool Features_NATIndexActivated { get; set; }
        public int Features_AuditRepeatTime { get; set; }
        public bool Features_RecordingInAuditTrailActivated { get; set; }
        public bool Features_BuzzerActivated { get; set; }
        public bool Features_LEDOperationActivated { get; set; }
        public bool Features_AutomaticDSTAdjustment { get; set; }
        public bool Features_CloseEventRecordingInAuditTrail { get; set; }
        public int Features_SysLogTime { get; set; }
        public byte AACompanyCode { get; set; }
        public string Features_MotorDriverOptions { get; set; }
        /// <summary>
        /// Stored and streamed like any other integer. The code here never uses it to pick a
        /// layout, which depends only on the version argument passed to Read and Write.
        /// </summary>
        public int RecordVersion { get; set; }
        public int Features_DelayLockTime { get; set; }
        public bool Features_VerboseNAT { get; set; }
        public byte Features_ExternalMemory { get; set; }
        /// <summary>
        /// Streamed as its ToString() text rather than raw bytes, and parsed back with new
        /// Guid(string) in Read.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Resets every property of this layer to zero, false or null, DateTime.MinValue and
        /// Guid.Empty. Read never calls it, so call Clear before Read when reusing an instance;
        /// otherwise a version whose gated block is skipped leaves those properties holding earlier
        /// values. Derived classes chain to it before clearing their own properties.
        /// </summary>
        public virtual void Clear()
        {
            IDInstallation = 0;
            ID = 0;
            IDDownloader = 0;
            IDBootloader = 0;
            IDFirmware = 0;
            ASICType = 0;
            ElectronicProductType = 0;
            Name = null;
            Number = 0;
            Version = 0;
            Notes = null;
            Deleted = false;
            Active = false;
            Assigned = false;
            CreationInfo_Mode = 0;
            CreationInfo_Username = null;
            CreationInfo_DateTime = new DateTime();
            BoardNumber = 0;
            BoardVersion = 0;
            BoardVersionChecked = false;
            CLIQListSizes1 = 0;
            CLIQListSizes2 = 0;
            CLIQListSizes3 = 0;
            CLIQListSizes4 = 0;
            CLIQListSizes5 = 0;
            CLIQListSizes6 = 0;
            Features_HandleLogicalGroups = false;
            Features_WriteToFlashAfterBigCapLoading = false;
            Features_HandleSysLog = false;
            Features_SysLogLevel = 0;
            Features_SupportCLIQGO = false;
            Features_ComponentAssembled = 0;
            Features_RemotePDOptionsType = 0;
            Features_HandleAlternativePDFCodes = false;
            Features_Quartz = false;
            Features_ScheduleOverMidNight = false;
            Features_QtyTimeWindows = 0;
            Features_HandleExpirationRights = false;
            Features_KeyHardTry = 0;
            Features_GoodIndicationDelay = 0;
            Features_BadIndicationDelay = 0;
            Features_MotorDriver = 0;
            Features_MotorHardTry = 0;
            Features_MotorDirection = 0;
            Features_LoadBigCapTo2_7v = false;
            Features_SupportDelayLockOptions = false;
            BrandingCode = 0;
            Features_ElectricalClosing = false;
            Features_LockSaunaSchedule = false;
            Features_SequenceLock = false;
            Features_BatteryNoLoadIsDriven = 0;
            Features_BatteryDrivingLoad = 0;
            Features_CircularNormalAuditTrail = false;
            Features_SequenceLockKeyGroup = false;
            Features_ShutdownTimeOut = 0;
            Features_AuditTrailUsePermited = false;
            Features_NATIndexActivated = false;
            Features_AuditRepeatTime = 0;
            Features_RecordingInAuditTrailActivated = false;
            Features_BuzzerActivated = false;
            Features_LEDOperationActivated = false;
            Features_AutomaticDSTAdjustment = false;
            Features_CloseEventRecordingInAuditTrail = false;
            Features_SysLogTime = 0;
            AACompanyCode = 0;
            Features_MotorDriverOptions = null;
            RecordVersion = 0;
            Features_DelayLockTime = 0;
            Features_VerboseNAT = false;
            Features_ExternalMemory = 0;
            Guid = new Guid();
        }

        /// <summary>
        /// Appends this layer's fields to this.PRIVAREL.SectionStream after whatever base.Write
        /// emits, so the base portion always comes first.
        /// </summary>
        public override void Write(int version)
        {
            // Runs before the version gate, so the base portion is written even when this layer's
            // block is skipped.
            base.Write(version);

            // Threshold 1000 tags the block this class writes. Read checks the same value, so both
            // sides agree on whether the block is present. When the version is rejected nothing
            // more is written here, but derived Write methods still run their own checks
            // afterwards.
            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            // From here, the order and helper type of each call is the stream format. Read
            // consumes the same sequence, so inserting, removing or reordering a line here without
            // the same change in Read shifts every later field. For example, swapping the ID and
            // IDInstallation lines would make Read load each value into the other property.
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, IDInstallation, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, ID, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, IDDownloader, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, IDBootloader, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, IDFirmware, true);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, ASICType, true);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, ElectronicProductType, true);
            // After Clear, Name is null and is passed to WriteText unchanged; what ReadText
            // returns for it is up to that helper.
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, Name, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Number, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Version, true);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, Notes, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Deleted, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Active, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Assigned, true);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, CreationInfo_Mode, true);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, CreationInfo_Username, true);
            this.PRIVAREL.WriteDateTime(this.PRIVAREL.SectionStream, CreationInfo_DateTime, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, BoardNumber, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, BoardVersion, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, BoardVersionChecked, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, CLIQListSizes1, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, CLIQListSizes2, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, CLIQListSizes3, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, CLIQListSizes4, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, CLIQListSizes5, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, CLIQListSizes6, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_HandleLogicalGroups, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_WriteToFlashAfterBigCapLoading, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_HandleSysLog, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_SysLogLevel, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_SupportCLIQGO, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_ComponentAssembled, true);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, Features_RemotePDOptionsType, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_HandleAlternativePDFCodes, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_Quartz, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_ScheduleOverMidNight, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_QtyTimeWindows, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_HandleExpirationRights, true);
            // Features_KeyHardTry, Features_MotorDriver and Features_MotorHardTry are the only
            // properties of this block written with WriteShort; Read must call ReadShort at the
            // same three positions.
            this.PRIVAREL.WriteShort(this.PRIVAREL.SectionStream, Features_KeyHardTry, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_GoodIndicationDelay, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_BadIndicationDelay, true);
            this.PRIVAREL.WriteShort(this.PRIVAREL.SectionStream, Features_MotorDriver, true);
            this.PRIVAREL.WriteShort(this.PRIVAREL.SectionStream, Features_MotorHardTry, true);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, Features_MotorDirection, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_LoadBigCapTo2_7v, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_SupportDelayLockOptions, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, BrandingCode, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_ElectricalClosing, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_LockSaunaSchedule, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_SequenceLock, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_BatteryNoLoadIsDriven, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_BatteryDrivingLoad, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_CircularNormalAuditTrail, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_SequenceLockKeyGroup, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_ShutdownTimeOut, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_AuditTrailUsePermited, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_NATIndexActivated, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_AuditRepeatTime, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_RecordingInAuditTrailActivated, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_BuzzerActivated, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_LEDOperationActivated, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_AutomaticDSTAdjustment, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_CloseEventRecordingInAuditTrail, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_SysLogTime, true);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, AACompanyCode, true);
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, Features_MotorDriverOptions, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, RecordVersion, true);
            this.PRIVAREL.WriteInteger(this.PRIVAREL.SectionStream, Features_DelayLockTime, true);
            this.PRIVAREL.WriteBool(this.PRIVAREL.SectionStream, Features_VerboseNAT, true);
            this.PRIVAREL.WriteByte(this.PRIVAREL.SectionStream, Features_ExternalMemory, true);
            // Written last as text in the default ToString() form of 32 hex digits with hyphens, a
            // form the Guid(string) constructor in Read accepts.
            this.PRIVAREL.WriteText(this.PRIVAREL.SectionStream, Guid.ToString(), true);
        }

        /// <summary>
        /// Mirror of Write. The base reads its part first, and then, if the version passes the same
        /// 1000 check, each property is assigned from the next value in the stream. Values are
        /// overwritten rather than merged; when the check fails the method returns and this layer's
        /// properties keep what they held.
        /// </summary>
        public override void Read(int version)
        {
            base.Read(version);

            // Must use the same threshold as Write, or Read would expect or skip a block the
            // writer did not produce.
            if (!CanReadorWriteMoreFields(version, 1000))
                return;

            // Each line takes the next value from SectionStream, so this sequence has to match
            // Write one for one in order and helper type; property names play no part in locating
            // the data.
            IDInstallation = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            ID = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            IDDownloader = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            IDBootloader = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            IDFirmware = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            ASICType = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream, true);
            ElectronicProductType = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream, true);
            Name = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream, true);
            Number = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Version = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Notes = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream, true);
            Deleted = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Active = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Assigned = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            CreationInfo_Mode = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream, true);
            CreationInfo_Username = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream, true);
            CreationInfo_DateTime = this.PRIVAREL.ReadDateTime(this.PRIVAREL.SectionStream, true);
            BoardNumber = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            BoardVersion = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            BoardVersionChecked = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            CLIQListSizes1 = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            CLIQListSizes2 = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            CLIQListSizes3 = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            CLIQListSizes4 = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            CLIQListSizes5 = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            CLIQListSizes6 = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_HandleLogicalGroups = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_WriteToFlashAfterBigCapLoading = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_HandleSysLog = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_SysLogLevel = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_SupportCLIQGO = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_ComponentAssembled = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_RemotePDOptionsType = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream, true);
            Features_HandleAlternativePDFCodes = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_Quartz = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_ScheduleOverMidNight = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_QtyTimeWindows = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_HandleExpirationRights = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_KeyHardTry = this.PRIVAREL.ReadShort(this.PRIVAREL.SectionStream, true);
            Features_GoodIndicationDelay = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_BadIndicationDelay = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_MotorDriver = this.PRIVAREL.ReadShort(this.PRIVAREL.SectionStream, true);
            Features_MotorHardTry = this.PRIVAREL.ReadShort(this.PRIVAREL.SectionStream, true);
            Features_MotorDirection = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream, true);
            Features_LoadBigCapTo2_7v = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_SupportDelayLockOptions = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            BrandingCode = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_ElectricalClosing = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_LockSaunaSchedule = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_SequenceLock = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_BatteryNoLoadIsDriven = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_BatteryDrivingLoad = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_CircularNormalAuditTrail = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_SequenceLockKeyGroup = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_ShutdownTimeOut = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_AuditTrailUsePermited = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_NATIndexActivated = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_AuditRepeatTime = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_RecordingInAuditTrailActivated = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_BuzzerActivated = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_LEDOperationActivated = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_AutomaticDSTAdjustment = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_CloseEventRecordingInAuditTrail = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_SysLogTime = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            AACompanyCode = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream, true);
            Features_MotorDriverOptions = this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream, true);
            RecordVersion = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_DelayLockTime = this.PRIVAREL.ReadInteger(this.PRIVAREL.SectionStream, true);
            Features_VerboseNAT = this.PRIVAREL.ReadBool(this.PRIVAREL.SectionStream, true);
            Features_ExternalMemory = this.PRIVAREL.ReadByte(this.PRIVAREL.SectionStream, true);
            // new Guid(string) throws ArgumentNullException for null text and FormatException for
            // text not in a Guid format, so a bad value at this position stops Read instead of
            // yielding an empty Guid.
            Guid = new Guid(this.PRIVAREL.ReadText(this.PRIVAREL.SectionStream, true));
        }
    }
}
