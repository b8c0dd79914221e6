/*
 * Redefines the [electronicProducts].[UpdateElectronicProduct] stored procedure as one numbered
 * schema update. The plugin exposes a cached identifying Guid, a description, schema version 370
 * and a release date. ApplyUpdate sends a single ALTER PROCEDURE batch over the given connection
 * and waits for it to finish. The new procedure copies every parameter into the ElectronicProducts
 * row matched by IDInstallation and ID, and its parameter list has no
 * Features_SysLogExpirationTime entry. ApplyUpdate reports success as a bool and turns any
 * exception inside it into false instead of throwing.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00370 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the ID once it has been computed; Guid.Empty, the default, means it has not been
        /// computed yet.
        /// </summary>
        Guid _Guid;

        public override Guid ID
        {
            get
            {
                // Computed on first read from DnsNamespace and the full type name, here
                // "DBSchemaUpdater.Plugins._301_400.Update00370", so renaming or moving the class
                // changes the input to Create. If Create ever returned Guid.Empty, this check
                // would stay true and the ID would be recomputed on every read.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            // The SQL below bears this out only by omission: neither its parameter list nor its
            // SET list names Features_SysLogExpirationTime, and Features_SysLogTime comes last in
            // both.
            get { return "Delete Features_SysLogExpirationTime to the [ElectronicProducts].[UpdateElectronicProduct] stored procedure"; }
        }

        public override int SchemaVersion
        {
            // Same number as the class name, 370.
            get { return 370; }
        }

        DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Filled with a fixed date on first read; default(DateTime) marks the field as
                // unset.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 10, 22);
                return _ReleaseDateTime;
            }
        }
        /// <summary>
        /// Because it is declared with new, this hides the base Clone, so it runs only when called
        /// through an Update00370 reference; a call through a DatabaseUpdatePluginBase reference
        /// reaches the base method instead. MemberwiseClone makes a shallow copy, so the clone
        /// carries any _Guid and _ReleaseDateTime already cached.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // The connection is typed object and is checked by an extension method; when the
                // check fails, false is returned and no SQL is sent.
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;
                // ALTER PROCEDURE works only on an existing procedure; if there is none, the batch
                // fails and ApplyUpdate returns false. string.Format is called with no arguments
                // and the text has no braces, so the text passes through as it is. Any literal {
                // or } added here must be doubled, or Format throws a FormatException, which also
                // ends as false.
                var s = string.Format(@"ALTER PROCEDURE [electronicProducts].[UpdateElectronicProduct] 
   @IDInstallation int,
   @ID int,
   @IDDownloader int,
    @IDBootloader int,
    @IDFirmware int,
    @ASICType tinyint,    
   @ElectronicProductType tinyint,
    @Name char(50), 
   @Number int,
    @Version int,
   @Notes text,
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username char(50),
    @CreationInfo_DateTime smalldatetime,
   @BoardNumber int,
   @BoardVersion int,
   @BoardVersionChecked bit,
    @CLIQListSizes1 int,
    @CLIQListSizes2 int,
    @CLIQListSizes3 int,
    @CLIQListSizes4 int,
    @CLIQListSizes5 int,
    @CLIQListSizes6 int,
    @Features_HandleLogicalGroups bit,
    @Features_WriteToFlashAfterBigCapLoading bit,
    @Features_HandleSysLog bit,
    @Features_SysLogLevel int,
    @Features_SupportCLIQGO bit,
    @Features_ComponentAssembled int,
    @Features_RemotePDOptionsType tinyint,
    @Features_HandleAlternativePDFCodes bit,
    @Features_Quartz bit,
    @Features_ScheduleOverMidNight bit,
    @Features_QtyTimeWindows int,
    @Features_Wipe bit,
    @Features_HandleExpirationRights bit,
    @Features_KeyHardTry smallint,
    @Features_GoodIndicationDelay int,
    @Features_BadIndicationDelay int,
    @Features_MotorDriver smallint,
    @Features_MotorDriverOptions text,
    @Features_MotorHardTry smallint,
    @Features_MotorDirection tinyint,
    @Features_LoadBigCapTo2_7v bit,
    @Features_SupportDelayLockOptions bit,
    @Features_ElectricalClosing bit,
    @Features_LockSaunaSchedule bit,
    @Features_SequenceLock bit,
    @Features_SequenceLockTimeOut int,
    @Features_BatteryNoLoadIsDriven int,
    @Features_BatteryDrivingLoad int,
    @Features_CircularNormalAuditTrail bit,
    @Features_SequenceLockKeyGroup bit,
    @Features_ShutdownTimeOut int,
    @Features_AuditTrailUsePermited bit,
    @Features_NATIndexActivated bit,
    @Features_AuditRepeatTime int,
    @Features_RecordingInAuditTrailActivated bit,
    @Features_BuzzerActivated bit,
    @Features_LEDOperationActivated bit,
    @Features_AutomaticDSTAdjustment bit,
    @Features_CloseEventRecordingInAuditTrail bit,
    @Features_SysLogTime int
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.ElectronicProducts SET 
    IDInstallation = @IDInstallation,
   ID = @ID,
   IDDownloader = @IDDownloader,
    IDBootloader = @IDBootloader,
    IDFirmware = @IDFirmware,
    ASICType = @ASICType,    
   ElectronicProductType = @ElectronicProductType,
    Name = @Name, 
   Number = @Number,
    Version = @Version,
   Notes = @Notes,
    Deleted = @Deleted,
    Active = @Active,    
    Assigned = @Assigned,
    CreationInfo_Mode = @CreationInfo_Mode,
    CreationInfo_Username = @CreationInfo_Username,
    CreationInfo_DateTime = @CreationInfo_DateTime,
   BoardNumber = @BoardNumber,
   BoardVersion = @BoardVersion,
   BoardVersionChecked = @BoardVersionChecked,
    CLIQListSizes1 = @CLIQListSizes1,
    CLIQListSizes2 = @CLIQListSizes2,
    CLIQListSizes3 = @CLIQListSizes3,
    CLIQListSizes4 = @CLIQListSizes4,
    CLIQListSizes5 = @CLIQListSizes5,
    CLIQListSizes6 = @CLIQListSizes6,
    Features_HandleLogicalGroups = @Features_HandleLogicalGroups,
    Features_WriteToFlashAfterBigCapLoading = @Features_WriteToFlashAfterBigCapLoading,
    Features_HandleSysLog = @Features_HandleSysLog,
    Features_SysLogLevel = @Features_SysLogLevel,
    Features_SupportCLIQGO = @Features_SupportCLIQGO,
    Features_ComponentAssembled = @Features_ComponentAssembled,
    Features_RemotePDOptionsType = @Features_RemotePDOptionsType,
    Features_HandleAlternativePDFCodes = @Features_HandleAlternativePDFCodes,
    Features_Quartz= @Features_Quartz,
    Features_ScheduleOverMidNight = @Features_ScheduleOverMidNight,
    Features_QtyTimeWindows = @Features_QtyTimeWindows,
    Features_Wipe = @Features_Wipe,
    Features_HandleExpirationRights = @Features_HandleExpirationRights,
    Features_KeyHardTry = @Features_KeyHardTry,
    Features_GoodIndicationDelay = @Features_GoodIndicationDelay,
    Features_BadIndicationDelay = @Features_BadIndicationDelay,
    Features_MotorDriver = @Features_MotorDriver,
    Features_MotorDriverOptions = @Features_MotorDriverOptions,
    Features_MotorHardTry = @Features_MotorHardTry,
    Features_MotorDirection = @Features_MotorDirection,
    Features_LoadBigCapTo2_7v = @Features_LoadBigCapTo2_7v,
    Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions,
    Features_ElectricalClosing = @Features_ElectricalClosing,
    Features_LockSaunaSchedule = @Features_LockSaunaSchedule,
    Features_SequenceLock = @Features_SequenceLock,
    Features_SequenceLockTimeOut = @Features_SequenceLockTimeOut,
    Features_BatteryNoLoadIsDriven = @Features_BatteryNoLoadIsDriven,
    Features_BatteryDrivingLoad = @Features_BatteryDrivingLoad,
    Features_CircularNormalAuditTrail = @Features_CircularNormalAuditTrail,
    Features_SequenceLockKeyGroup = @Features_SequenceLockKeyGroup,
    Features_ShutdownTimeOut = @Features_ShutdownTimeOut,
    Features_AuditTrailUsePermited = @Features_AuditTrailUsePermited,
    Features_NATIndexActivated = @Features_NATIndexActivated,
    Features_AuditRepeatTime = @Features_AuditRepeatTime,
    Features_RecordingInAuditTrailActivated = @Features_RecordingInAuditTrailActivated,
    Features_BuzzerActivated = @Features_BuzzerActivated,
    Features_LEDOperationActivated = @Features_LEDOperationActivated,
    Features_AutomaticDSTAdjustment = @Features_AutomaticDSTAdjustment,
    Features_CloseEventRecordingInAuditTrail = @Features_CloseEventRecordingInAuditTrail,
    Features_SysLogTime = @Features_SysLogTime

 WHERE (IDInstallation = @IDInstallation AND ID = @ID)
END;");
                // Sends the whole batch as one non-query command; the task's bool result becomes
                // the return value.
                var task = connection.ExecuteNonQuery(s);
                // Blocks until the command finishes. A failure inside the task surfaces here as an
                // AggregateException, which the catch below absorbs.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, from a server error to a format error, maps to false, so the
                // caller sees only success or failure and gets no message.
                return false;
            }
        }
    }
}
