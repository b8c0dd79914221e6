/*
 * Redefines [electronicProducts].[CreateElectronicProduct] so that its single INSERT into
 * ElectronicProducts writes every listed column through AACompanyCode. It is the schema step with
 * SchemaVersion 501. Callers identify the step through ID, SchemaVersion, Description and
 * ReleaseDateTime and run it with ApplyUpdate. ApplyUpdate checks the connection, sends one ALTER
 * batch through DatabaseUtils.ExecuteNonQuery, blocks for its result and maps every failure to
 * false. None of the procedure's parameters has a default value, so after this step every caller
 * must supply all of them, AACompanyCode included.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    /// <summary>
    /// The only state is the two cached fields below; everything else is constant, so a memberwise
    /// copy is a complete copy.
    /// </summary>
    public class Update00501 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The empty Guid means ID has not been read yet.
        /// </summary>
        Guid _Guid;
        /// <summary>
        /// Built by GuidUtils.Create from GuidUtils.DnsNamespace and GetType().ToString(), which is
        /// the full name DBSchemaUpdater.Plugins._401_500.Update00501. Moving or renaming the class
        /// therefore changes the input.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The Guid is computed on the first read and kept; later reads skip GuidUtils
                // unless the cache still holds the empty Guid.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        /// <summary>
        /// Plain text that names the procedure; it has no effect on what ApplyUpdate runs.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Alter the [ElectronicProducts].[CreateElectronicProduct] stored procedure";
            }
        }

        /// <summary>
        /// The same constant 501 on every call and on every clone.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 501;
            }
        }

        /// <summary>
        /// default(DateTime) marks the cache as empty until ReleaseDateTime is first read.
        /// </summary>
        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Filled with a fixed date-only value, with the time at midnight, on the first
                // read.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 11, 21);

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone copies both cached fields by value, so a clone taken after ID or
        /// ReleaseDateTime was read returns the same values without recomputing them. The cast
        /// holds because this class implements IDatabaseUpdatePlugin.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }


        /// <summary>
        /// The parameter types define what later calls to the procedure accept. The tinyint
        /// parameters such as ASICType and AACompanyCode take 0 to 255. The bit parameters store
        /// any non-zero value as 1. The char(50) parameters Name and CreationInfo_Username are
        /// padded with spaces to 50 characters. smalldatetime keeps whole minutes, so 10:29:31 is
        /// stored as 10:30.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before building any SQL when the connection can't run a command,
                // so nothing is sent on an unusable connection.
                if (!(DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)))
                    return false;

                // ALTER requires the procedure to exist already and replaces its whole definition,
                // so this text is the complete procedure. The column list and the VALUES list
                // match by position: the first column, IDInstallation, takes @IDInstallation, and
                // the last, AACompanyCode, takes @AACompanyCode. A name added, removed or moved in
                // one list but not the other either shifts every later value into the wrong column
                // or leaves the counts unequal, and SQL Server rejects unequal counts.
                string cmd = "ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] \r\n" +
                            "   @IDInstallation int,\r\n" +
                            "   @ID int,\r\n" +
                            "   @IDDownloader int,\r\n" +
                            "    @IDBootloader int,\r\n" +
                            "    @IDFirmware int,\r\n" +
                            "    @ASICType tinyint,    \r\n" +
                            "   @ElectronicProductType tinyint,\r\n" +
                            "    @Name char(50), \r\n" +
                            "   @Number int,\r\n" +
                            "    @Version int,\r\n" +
                            "   @Notes text,\r\n" +
                            "    @Deleted bit,\r\n" +
                            "    @Active bit,    \r\n" +
                            "    @Assigned bit,\r\n" +
                            "    @CreationInfo_Mode tinyint,\r\n" +
                            "    @CreationInfo_Username char(50),\r\n" +
                            "    @CreationInfo_DateTime smalldatetime,\r\n" +
                            "   @BoardNumber int,\r\n" +
                            "   @BoardVersion int,\r\n" +
                            "   @BoardVersionChecked bit,\r\n" +
                            "    @CLIQListSizes1 int,\r\n" +
                            "    @CLIQListSizes2 int,\r\n" +
                            "    @CLIQListSizes3 int,\r\n" +
                            "    @CLIQListSizes4 int,\r\n" +
                            "    @CLIQListSizes5 int,\r\n" +
                            "    @CLIQListSizes6 int,\r\n" +
                            "    @Features_HandleLogicalGroups bit,\r\n" +
                            "    @Features_WriteToFlashAfterBigCapLoading bit,\r\n" +
                            "    @Features_HandleSysLog bit,\r\n" +
                            "    @Features_SysLogLevel int,\r\n" +
                            "    @Features_SupportCLIQGO bit,\r\n" +
                            "    @Features_ComponentAssembled int,\r\n" +
                            "    @Features_RemotePDOptionsType tinyint,\r\n" +
                            "    @Features_HandleAlternativePDFCodes bit,\r\n" +
                            "    @Features_Quartz bit,\r\n" +
                            "    @Features_ScheduleOverMidNight bit,\r\n" +
                            "    @Features_QtyTimeWindows int,\r\n" +
                            "    @Features_Wipe bit,\r\n" +
                            "    @Features_HandleExpirationRights bit,\r\n" +
                            "    @Features_KeyHardTry smallint,\r\n" +
                            "    @Features_GoodIndicationDelay int,\r\n" +
                            "    @Features_BadIndicationDelay int,\r\n" +
                            "    @Features_MotorDriver smallint,\r\n" +
                            "    @Features_MotorDriverOptions char(32),\r\n" +
                            "    @Features_MotorHardTry smallint,\r\n" +
                            "    @Features_MotorDirection tinyint,\r\n" +
                            "    @Features_LoadBigCapTo2_7v bit,\r\n" +
                            "    @Features_SupportDelayLockOptions bit,\r\n" +
                            "    @Features_ElectricalClosing bit,\r\n" +
                            "    @Features_LockSaunaSchedule bit,\r\n" +
                            "    @Features_SequenceLock bit,\r\n" +
                            "    @Features_SequenceLockTimeOut int,\r\n" +
                            "    @Features_BatteryNoLoadIsDriven int,\r\n" +
                            "    @Features_BatteryDrivingLoad int,\r\n" +
                            "    @Features_CircularNormalAuditTrail bit,\r\n" +
                            "    @Features_SequenceLockKeyGroup bit,\r\n" +
                            "    @Features_ShutdownTimeOut int,\r\n" +
                            "    @Features_AuditTrailUsePermited bit,\r\n" +
                            "    @Features_NATIndexActivated bit,\r\n" +
                            "    @Features_AuditRepeatTime int,\r\n" +
                            "    @Features_RecordingInAuditTrailActivated bit,\r\n" +
                            "    @Features_BuzzerActivated bit,\r\n" +
                            "    @Features_LEDOperationActivated bit,\r\n" +
                            "    @Features_AutomaticDSTAdjustment bit,\r\n" +
                            "    @Features_CloseEventRecordingInAuditTrail bit,\r\n" +
                            "    @Features_SysLogTime int,\r\n" +
                            "    @AACompanyCode tinyint\r\n\r\n" +
                            "AS     \r\n" +
                            "BEGIN\r\n" +
                            "    SET NOCOUNT ON;\r\n" +
                            "    INSERT INTO ElectronicProducts (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, \r\n" +
                            "        Assigned, CreationInfo_Mode, CreationInfo_Username,\r\n" +
                            "        CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, \r\n" +
                            "        Features_HandleLogicalGroups,\r\n" +
                            "        Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, Features_RemotePDOptionsType,\r\n" +
                            "        Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_Wipe, Features_HandleExpirationRights, Features_KeyHardTry,\r\n" +
                            "        Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, \r\n" +
                            "        Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,\r\n" +
                            "        Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_SequenceLockTimeOut, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,\r\n" +
                            "        Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, Features_NATIndexActivated,\r\n" +
                            "        Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, Features_AutomaticDSTAdjustment, \r\n" +
                            "        Features_CloseEventRecordingInAuditTrail, Features_SysLogTime,AACompanyCode)\r\n" +
                            "   VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, \r\n" +
                            "        @CreationInfo_Mode, @CreationInfo_Username,\r\n" +
                            "        @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, \r\n" +
                            "        @CLIQListSizes6, @Features_HandleLogicalGroups,\r\n" +
                            "        @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,\r\n" +
                            "        @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_Wipe, @Features_HandleExpirationRights, \r\n" +
                            "        @Features_KeyHardTry,\r\n" +
                            "        @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, \r\n" +
                            "        @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,\r\n" +
                            "        @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_SequenceLockTimeOut, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,\r\n" +
                            "        @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,\r\n" +
                            "        @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, \r\n" +
                            "        @Features_CloseEventRecordingInAuditTrail, @Features_SysLogTime,@AACompanyCode)\r\n" +
                            "END;";

                // ExecuteNonQuery returns a Task<bool>, and its bool becomes the step result, so a
                // completed task reporting false is passed on as false.
                Task<bool> executeTask = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Wait blocks the calling thread until the ALTER finishes, which makes ApplyUpdate
                // synchronous. If the task faults, Wait throws an AggregateException, which the
                // catch below turns into false.
                executeTask.Wait();
                // The task has already completed after Wait, so reading Result does not block
                // again.
                return executeTask.Result;
            }
            catch
            {
                // Every exception is swallowed here, so the caller learns only that the step
                // failed, not why.
                return false;
            }
        }
    }
}
