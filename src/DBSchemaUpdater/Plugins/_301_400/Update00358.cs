/*
 * Replaces the body of the [electronicProducts].[CreateElectronicProduct] stored procedure with
 * one that takes a parameter for each column it fills and inserts a single ElectronicProducts row
 * from them. The class is one plugin in a numbered series. SchemaVersion, ID, Description and
 * ReleaseDateTime identify it, and ApplyUpdate does the work. ApplyUpdate checks the connection
 * first, then sends the whole ALTER PROCEDURE text through DatabaseUtils.ExecuteNonQuery and
 * blocks until it finishes, turning any exception into false. ID and ReleaseDateTime are computed
 * on first read and kept in private fields, which Clone copies along with the rest of the object.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00358 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Read-Only Properties
        public override Guid ID
        {
            get
            {
                // The field starts at its default value, so the first read computes the identifier
                // and stores it, and later reads return the stored value without calling GuidUtils
                // again.
                if (_Guid == default(Guid))
                {
                    // The name passed in is GetType().ToString(), the full type name including the
                    // namespace. Renaming this class or moving it to another namespace therefore
                    // changes what GuidUtils.Create receives, and with it the ID.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description => 
            "Add some fields to the [ElectronicProducts].[CreateElectronicProduct] stored procedure";

        /// <summary>
        /// Matches the number in the class name. Update00363 and Update00364 below come later in
        /// this sequence and change the same procedures again.
        /// </summary>
        public override int SchemaVersion => 358;

        public override DateTime ReleaseDateTime
        {
            get
            {

                // Same lazy pattern as ID: the value is built on the first read while the field
                // still holds its default, and is reused afterwards.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(year: 2014, month: 10, day: 16);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Cache behind ID, empty until ID is first read.
        /// </summary>
        Guid _Guid;
        /// <summary>
        /// Cache behind ReleaseDateTime, empty until that property is first read.
        /// </summary>
        DateTime _ReleaseDateTime;

        #endregion

        #region Public Members

        /// <summary>
        /// MemberwiseClone makes a shallow copy. A clone taken after ID or ReleaseDateTime was read
        /// carries the cached values, while a clone taken before computes its own on first read.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, no SQL is sent and the update reports failure
                // at once.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // String.Format gets no arguments, so the text passes through unchanged only while
                // it contains no braces; a brace added to the SQL would make Format throw, and the
                // catch would return false. ALTER needs the procedure to exist already and
                // replaces its whole definition. The INSERT column list and the VALUES list pair
                // up by position, so a new field needs a parameter declaration plus an entry at
                // the same place in both lists.
                string sql = String.Format(@"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] 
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
    @Features_LOALExtensionsActivated bit,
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
    INSERT INTO ElectronicProducts 
        (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, CreationInfo_Mode,
        CreationInfo_Username,
        CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, 
        Features_HandleLogicalGroups,
        Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SysLogExpirationTime, Features_SupportCLIQGO, Features_ComponentAssembled, 
        Features_RemotePDOptionsType,
        Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_Wipe, Features_HandleExpirationRights, Features_KeyHardTry,
        Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, 
        Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,
        Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_SequenceLockTimeOut, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,
        Features_CircularNormalAuditTrail, Features_LOALExtensionsActivated, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, 
        Features_NATIndexActivated,
        Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, Features_AutomaticDSTAdjustment, 
        Features_CloseEventRecordingInAuditTrail,
        Features_SysLogTime)
 VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, 
        @CreationInfo_Mode, @CreationInfo_Username,
        @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, 
        @CLIQListSizes6, @Features_HandleLogicalGroups,
        @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SysLogExpirationTime, @Features_SupportCLIQGO, @Features_ComponentAssembled,
        @Features_RemotePDOptionsType,
        @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_Wipe, @Features_HandleExpirationRights, 
        @Features_KeyHardTry,
        @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, 
        @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
        @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_SequenceLockTimeOut, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
        @Features_CircularNormalAuditTrail, @Features_LOALExtensionsActivated, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, 
        @Features_NATIndexActivated,
        @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, 
        @Features_CloseEventRecordingInAuditTrail,
        @Features_SysLogTime)
END;");

                // The task's result is the success flag this method hands back to its caller.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Waits synchronously for the command. If the task faults, Wait throws an
                // AggregateException, which lands in the catch below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, whether from formatting, execution or the wait, becomes false
                // here, so the caller learns only that the update failed and not why.
                return false;
            }
        }
        #endregion
    }
}
