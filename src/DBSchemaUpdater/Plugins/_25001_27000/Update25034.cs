/*
 * Schema step 25034 replaces the body of electronicProducts.UpdateElectronicProduct. The procedure
 * overwrites every listed column of one dbo.ElectronicProducts row with the values passed in.
 * ApplyUpdate first checks the connection, then sends the ALTER batch and waits for it. A false
 * result and any exception both come back as false. The ID, description, schema version and
 * release date identify the step to whatever orders and tracks updates, and Applied and
 * AppliedDateTime hold its state.
 */
using System;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25034 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // GetType returns the runtime type, so a subclass of this plugin would get its
                    // own ID instead of this one.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
 
        public override string Description
        {
            get { return "ALTER PROCEDURE [electronicProducts].[UpdateElectronicProduct] to Add new fields"; }
        }

        public override int SchemaVersion
        {
            get { return 25034; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Cached in the same way as ID; the default DateTime means it has not been set
                    // yet.
                    _ReleaseDateTime = new DateTime(2017, 3, 3);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy of this instance. The copy keeps the cached fields and is returned as
            // the interface.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        /// <summary>
        /// Explicit interface implementation that forwards to the base-class Applied, so both views
        /// share one value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }
        /// <summary>
        /// Forwards to the base-class AppliedDateTime in the same way as Applied.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }

        /// <summary>
        /// Takes the connection as object and passes it unchanged to DatabaseUtils. The method's
        /// only outputs are its bool return and whatever the SQL changes on the server.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // No parameter has a default, so every call must supply all of them or SQL Server
                // rejects it. A positional call must follow the declaration order, which differs
                // from the SET order, for example for AACompanyCode and Features_DelayLockTime.
                // The row is matched on ID alone. IDInstallation is overwritten rather than used
                // as a filter, and ID = @ID leaves the key unchanged. Every listed column is
                // replaced, so callers must pass current values for fields they do not mean to
                // change. Features_MotorDriverOptions is char(32), so shorter values are padded
                // with spaces. With SET NOCOUNT OFF, callers see a count of 0 when no row has that
                // ID.
                string Command = @"ALTER PROCEDURE [electronicProducts].[UpdateElectronicProduct] 
	@IDInstallation int,
	@ID int,
	@IDDownloader int,
    @IDBootloader int,
    @IDFirmware int,
    @ASICType tinyint,    
	@ElectronicProductType tinyint,
    @Name nvarchar(50), 
	@Number int,
    @Version int,
	@Notes nvarchar(max),
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username nvarchar(50),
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
    @Features_HandleExpirationRights bit,
    @Features_KeyHardTry smallint,
    @Features_GoodIndicationDelay int,
    @Features_BadIndicationDelay int,
    @Features_MotorDriver smallint,
    @Features_MotorDriverOptions char(32),
    @Features_MotorHardTry smallint,
    @Features_MotorDirection tinyint,
    @Features_LoadBigCapTo2_7v bit,
    @Features_SupportDelayLockOptions bit,
    @Features_ElectricalClosing bit,
    @Features_LockSaunaSchedule bit,
    @Features_SequenceLock bit,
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
    @Features_SysLogTime int,
    @AACompanyCode tinyint,
    @Features_DelayLockTime int,
    @Features_VerboseNAT bit,
    @Features_ExternalMemory TinyInt,
    @Features_ForCLIQConnectKeys bit,
    @Features_UseShortTimeSequenceLock bit,
    @Features_RequireOnlineOpen bit,
    @Features_OnlineOpenOverrideCredentials bit
AS     
BEGIN
    SET NOCOUNT OFF;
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
    Features_DelayLockTime = @Features_DelayLockTime,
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
    Features_SysLogTime = @Features_SysLogTime,
    AACompanyCode = @AACompanyCode,
    Features_VerboseNAT = @Features_VerboseNAT,
    Features_ExternalMemory = @Features_ExternalMemory,
    Features_ForCLIQConnectKeys = @Features_ForCLIQConnectKeys,
    Features_UseShortTimeSequenceLock = @Features_UseShortTimeSequenceLock,
    Features_RequireOnlineOpen = @Features_RequireOnlineOpen,
    Features_OnlineOpenOverrideCredentials = @Features_OnlineOpenOverrideCredentials

	WHERE (ID = @ID)	
END;
";
                // All referenced columns must already exist in dbo.ElectronicProducts, or the
                // ALTER fails.
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                task.Wait();
                // Returns what ExecuteNonQuery reported. A returned true is the only case in which
                // this step reports success.
                return task.Result;
            }
            catch
            {
                // Swallows every exception, including one from a missing procedure or column, so
                // the cause is not passed back to the caller.
                return false;
            }
        }
    }
}
