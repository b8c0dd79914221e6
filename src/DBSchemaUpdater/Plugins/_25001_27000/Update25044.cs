/*
 * Replaces electronicProducts.RestoreElectronicProductFromBackup so that it inserts one
 * ElectronicProducts row including Features_ForCLIQConnectKeys and three later feature columns.
 * The runner identifies the plugin by its cached type-derived ID and orders it by its version
 * number. It also reads the cached release date. ApplyUpdate returns false if the connection is
 * not ready; otherwise it sends the whole procedure text and waits for the result. Almost every
 * procedure parameter has a default, so a caller can restore a row while passing only the values
 * it has. The server fills the rest with zeros, empty strings or the listed constants.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25044 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Lazily computed identity. The value of default(Guid) marks it as not yet derived.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The input is the full type name, so the ID changes if this class is renamed
                    // or moved to another namespace.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [electronicProducts].[RestoreElectronicProductFromBackup] to add Features_ForCLIQConnectKeys field";
            }
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get
            {
                return 25044;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 6);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow clone. The identity and date already cached are copied rather than rebuilt.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready yields false, and no SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Because ElectronicProducts already exists, SQL Server validates every listed
                // column when the ALTER runs. Only @BrandingCode has no default, so it is the one
                // value callers must supply. @Active defaults to 1, not 0. @CreationInfo_DateTime
                // defaults to '1900-01-01 00:00:00', the smallest value smalldatetime accepts.
                // @Features_MotorDriverOptions is char(32), so the empty default is stored as 32
                // spaces. A null @Guid is swapped for a newid() value.
                string LSQLStatement = @"ALTER PROCEDURE [electronicProducts].[RestoreElectronicProductFromBackup]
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
    @BrandingCode int,
    @RecordVersion int = 0,
    @Guid uniqueidentifier = null,
	@Features_ForCLIQConnectKeys bit = 0,
    @Features_UseShortTimeSequenceLock bit = 0,
    @Features_RequireOnlineOpen bit = 0,
    @Features_OnlineOpenOverrideCredentials bit = 0

AS     
BEGIN
    SET NOCOUNT OFF;

    DECLARE @MyGUID uniqueidentifier
	SET @MyGUID = newid()
	IF (@GUID IS NULL)
		SET @GUID =  @MyGUID

    INSERT INTO ElectronicProducts (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username,
                                    CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, Features_HandleLogicalGroups,
                                    Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, Features_RemotePDOptionsType,
                                    Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_HandleExpirationRights, Features_KeyHardTry,
                                    Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,
                                    Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,
                                    Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, Features_NATIndexActivated,
                                    Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, Features_AutomaticDSTAdjustment, Features_CloseEventRecordingInAuditTrail,
                                    Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime, Features_VerboseNAT, Features_ExternalMemory,BrandingCode, Guid,
									Features_ForCLIQConnectKeys, Features_UseShortTimeSequenceLock, Features_RequireOnlineOpen, Features_OnlineOpenOverrideCredentials)
                           VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,
                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,
                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,
                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,
                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,
                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,
                                    @Features_SysLogTime,@AACompanyCode,@RecordVersion, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory,@BrandingCode, @Guid, 
									@Features_ForCLIQConnectKeys, @Features_UseShortTimeSequenceLock, @Features_RequireOnlineOpen, @Features_OnlineOpenOverrideCredentials)
END;
";
                // In the INSERT, RecordVersion sits between AACompanyCode and
                // Features_DelayLockTime, not where @RecordVersion appears among the parameters.
                // This does not matter, because the VALUES list follows the column list position
                // by position. When adding a column, append it to both lists at the same index.
                // Otherwise values land in the wrong columns, or the counts differ and the ALTER
                // is rejected. The four trailing parameters default to 0, so callers written
                // before they existed still compile against the procedure.
                var result = DatabaseUtils.ExecuteNonQuery(connection, LSQLStatement);
                // Waits synchronously. Whether the ALTER is accepted is only known after this
                // returns.
                result.Wait();
                // The bool from the execute helper is passed straight to the runner.
                return result.Result;
            }
            catch
            {
                // Exceptions from validation or execution are collapsed into false.
                return false;
            }
        }
    }
}
