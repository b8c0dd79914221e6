/*
 * Redefines electronicProducts.CreateElectronicProduct so that the row it inserts into
 * ElectronicProducts also sets Features_KeyTimeResetAtEveryPOR, the column added in step 25062.
 * The properties report this step's ID, schema version 25063, description and release time, and
 * Clone gives a shallow copy. ApplyUpdate checks that the connection can take a command, sends the
 * whole ALTER PROCEDURE batch and blocks until it completes. It returns the bool result and turns
 * any exception into false.
 */
using System;
using System.Windows;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    /// <summary>
    /// Holds no state besides the two lazily filled caches, so instances differ only in whether
    /// those have been computed yet.
    /// </summary>
    public class Update25063: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region member variables

        /// <summary>
        /// Cache for ID; default(Guid) means not yet computed.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Cache for ReleaseDateTime, unset while it equals default(DateTime).
        /// </summary>
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        /// <summary>
        /// GuidUtils.Create takes the DNS namespace and GetType().ToString(), the
        /// namespace-qualified class name. Moving or renaming this class changes the input the ID
        /// is built from.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }            
        }
        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] To Add Features_KeyTimeResetAtEveryPOR";
            }
        }
        /// <summary>
        /// This step's schema version. The column that the new procedure writes is added by the
        /// 25062 step.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 25063;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Built on the first read and cached for later reads.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 17);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// MemberwiseClone copies the cached ID and release time by value. The as cast succeeds
        /// because the copy is an instance of this class, which implements IDatabaseUpdatePlugin.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return MemberwiseClone() as IDatabaseUpdatePlugin;
        }


        #endregion

        #region Public Methods



        /// <summary>
        /// The connection arrives as object and is handed unchanged to DatabaseUtils, which checks
        /// whether it is usable and runs the command on it.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready ends the step with false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Every parameter has a default, so callers can omit any of them. The new
                // @Features_KeyTimeResetAtEveryPOR defaults to 0, so callers that never pass it
                // insert 0. The INSERT pairs columns and values by position. RecordVersion has no
                // parameter and always gets the literal 1, between AACompanyCode and
                // Features_DelayLockTime, so a new column must go at the same place in both lists.
                // The char(32) default '' for @Features_MotorDriverOptions becomes 32 spaces.
                // ALTER needs the procedure to exist already.
                const string QUERY = @"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] 
	@IDInstallation int = 0,
	@ID int = 0,
	@IDDownloader int = 0,
    @IDBootloader int = 0,
    @IDFirmware int = 0,
    @ASICType tinyint = 0,    
	@ElectronicProductType tinyint = 0,
    @Name nvarchar(50) = '', 
	@Number int = 0,
    @Version int = 0,
	@Notes nvarchar(max) = '',
    @Deleted bit = 0,
    @Active bit = 1,    
    @Assigned bit = 0,
    @CreationInfo_Mode tinyint = 0,
    @CreationInfo_Username nvarchar(50) ='',
    @CreationInfo_DateTime smalldatetime = '1900-01-01 00:00:00',
	@BoardNumber int = 0,
	@BoardVersion int = 0,
	@BoardVersionChecked bit = 0,
    @CLIQListSizes1 int = 0,
    @CLIQListSizes2 int = 0,
    @CLIQListSizes3 int = 0,
    @CLIQListSizes4 int = 0,
    @CLIQListSizes5 int = 0,
    @CLIQListSizes6 int = 0,
    @Features_HandleLogicalGroups bit = 0,
    @Features_WriteToFlashAfterBigCapLoading bit = 0,
    @Features_HandleSysLog bit = 0,
    @Features_SysLogLevel int = 0,
    @Features_SupportCLIQGO bit = 0,
    @Features_ComponentAssembled int = 0,
    @Features_RemotePDOptionsType tinyint = 0,
    @Features_HandleAlternativePDFCodes bit = 0,
    @Features_Quartz bit = 0,
    @Features_ScheduleOverMidNight bit = 0,
    @Features_QtyTimeWindows int = 0,
    @Features_HandleExpirationRights bit = 0,
    @Features_KeyHardTry smallint = 0,
    @Features_GoodIndicationDelay int = 0,
    @Features_BadIndicationDelay int = 0,
    @Features_MotorDriver smallint = 0,
    @Features_MotorDriverOptions char(32) = '',
    @Features_MotorHardTry smallint = 0,
    @Features_MotorDirection tinyint = 0,
    @Features_LoadBigCapTo2_7v bit = 0,
    @Features_SupportDelayLockOptions bit = 0,
    @Features_ElectricalClosing bit = 0,
    @Features_LockSaunaSchedule bit = 0,
    @Features_SequenceLock bit = 0,
    @Features_BatteryNoLoadIsDriven int = 0,
    @Features_BatteryDrivingLoad int = 0,
    @Features_CircularNormalAuditTrail bit = 0,
    @Features_SequenceLockKeyGroup bit = 0,
    @Features_ShutdownTimeOut int = 0,
    @Features_AuditTrailUsePermited bit = 0,
    @Features_NATIndexActivated bit = 0,
    @Features_AuditRepeatTime int = 0,
    @Features_RecordingInAuditTrailActivated bit = 0,
    @Features_BuzzerActivated bit = 0,
    @Features_LEDOperationActivated bit = 0,
    @Features_AutomaticDSTAdjustment bit = 0,
    @Features_CloseEventRecordingInAuditTrail bit = 0,
    @Features_SysLogTime int = 0,
    @AACompanyCode tinyint = 0,
    @Features_DelayLockTime int = 0,
    @Features_VerboseNAT bit = 0,
    @Features_ExternalMemory TinyInt = 0,
    @Features_ForCLIQConnectKeys bit = 0,
    @Features_UseShortTimeSequenceLock bit = 0,
    @Features_RequireOnlineOpen bit = 0,
    @Features_OnlineOpenOverrideCredentials bit = 0,
    @Features_KeyTimeResetAtEveryPOR bit = 0
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO ElectronicProducts (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username,
                                    CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, Features_HandleLogicalGroups,
                                    Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, Features_RemotePDOptionsType,
                                    Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_HandleExpirationRights, Features_KeyHardTry,
                                    Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,
                                    Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,
                                    Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, Features_NATIndexActivated,
                                    Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, Features_AutomaticDSTAdjustment, Features_CloseEventRecordingInAuditTrail,
                                    Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime, Features_VerboseNAT, Features_ExternalMemory, Features_ForCLIQConnectKeys, Features_UseShortTimeSequenceLock, Features_RequireOnlineOpen, Features_OnlineOpenOverrideCredentials, Features_KeyTimeResetAtEveryPOR)
                           VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,
                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,
                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,
                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,
                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,
                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,
                                    @Features_SysLogTime,@AACompanyCode,1, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory, @Features_ForCLIQConnectKeys, @Features_UseShortTimeSequenceLock, @Features_RequireOnlineOpen, @Features_OnlineOpenOverrideCredentials, @Features_KeyTimeResetAtEveryPOR)
END;
";
                // ExecuteNonQuery only installs the new procedure body. No ElectronicProducts row
                // is written until the procedure is executed.
                var task = DatabaseUtils.ExecuteNonQuery(connection, QUERY);
                // Wait blocks this thread until the task ends. A fault in the task is thrown here
                // and handled by the catch.
                task.Wait();
                // Result carries the bool the helper produced for the command.
                return task.Result;
            }
            catch
            {
                // Every exception, whether from the readiness check, the command or Wait, becomes
                // false, so the cause is not passed on.
                return false;
            }
        }
        #endregion
    }
}
