/*
 * Replaces the body of [electronicProducts].[UpdateElectronicProduct] with a definition that
 * neither takes @Features_LOALExtensionsActivated nor writes the Features_LOALExtensionsActivated
 * column. Every other listed column is overwritten from its parameter in the row matched by
 * IDInstallation and ID. The plugin has the same shape as Update00358: ID and ReleaseDateTime are
 * cached on first read, ApplyUpdate checks the connection, and a blocking ExecuteNonQuery runs
 * with any failure reported as false. Update00364 makes the matching change on the insert side.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00363 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Read-Only Properties
        public override Guid ID
        {
            get
            {
                // The field starts at its default, so the first read computes the identifier and
                // stores it, and every later read returns the stored value.
                if (_Guid == default(Guid))
                {
                    // The input is the full type name with its namespace, so renaming or moving
                    // this class changes what GuidUtils.Create is given and therefore the ID.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description => 
            "Delete Features_LOALExtensionsActivated to the [ElectronicProducts].[UpdateElectronicProduct] stored procedure";

        /// <summary>
        /// Comes after 358, which rewrote CreateElectronicProduct, and just before 364, which
        /// removes the same field from that procedure.
        /// </summary>
        public override int SchemaVersion => 363;

        public override DateTime ReleaseDateTime
        {
            get
            {

                // Built on the first read while the field still holds its default value, then
                // reused.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(year: 2014, month: 10, day: 20);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Holds the ID once it has been computed.
        /// </summary>
        Guid _Guid;
        /// <summary>
        /// Holds ReleaseDateTime once it has been computed.
        /// </summary>
        DateTime _ReleaseDateTime;

        #endregion

        #region Public Members

        /// <summary>
        /// Shallow copy: cached ID and ReleaseDateTime values already read are carried into the
        /// clone as they are.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL is sent over a connection that fails this check, and the update counts as
                // failed.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Because ALTER replaces the whole definition, leaving
                // @Features_LOALExtensionsActivated out of both the parameter list and the SET
                // list removes it. A caller that still passes that parameter by name gets an error
                // from SQL Server once this has run, and the stored column keeps whatever value it
                // had, because nothing here writes it. The SET also writes IDInstallation and ID
                // back with the values the WHERE clause matched, so a row's key pair stays the
                // same. If no row matches, nothing changes and no error is raised. String.Format
                // gets no arguments, so a brace in this text would throw and end as false.
                string sql = string.Format(@"ALTER PROCEDURE [electronicProducts].[UpdateElectronicProduct] 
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
    @Features_SysLogExpirationTime int,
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
    Features_SysLogExpirationTime = @Features_SysLogExpirationTime,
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

                // Runs the ALTER. The task's bool result becomes this method's return value.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks until the command finishes. A faulted task makes Wait throw an
                // AggregateException, which the catch handles.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception ends here as false, without detail, so the caller sees only that
                // the schema step did not apply.
                return false;
            }
        }
        #endregion
    }
}
