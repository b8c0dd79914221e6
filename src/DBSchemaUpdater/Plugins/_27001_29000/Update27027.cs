/*
 * Defines the schema update step that redefines
 * electronicProducts.RestoreElectronicProductFromBackup. That procedure inserts one
 * ElectronicProducts row carrying identifiers, version and board data, list sizes and a long set
 * of Features_ flags and settings. The new definition gives every parameter a default, so a caller
 * may pass any subset. As in the other steps, the ID and release date are computed once per
 * instance and cached, Clone makes a shallow copy, and ApplyUpdate sends the ALTER over a ready
 * connection, waits for it and returns its bool result, turning any exception into false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Types;
using Optional;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27027 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Stays Guid.Empty until ID is first read.
        /// </summary>
        private Guid _Guid;
        
        /// <summary>
        /// Built on first read from the namespace-qualified type name,
        /// "DBSchemaUpdater.Plugins._27001_29000.Update27027", and returned from the field
        /// afterwards.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "ALTER PROCEDURE [electronicProducts].[RestoreElectronicProductFromBackup] setting default parameters value ";}
        }

        /// <summary>
        /// Fixed at 27027, the same number the class name carries.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 27027; }
        }

        private DateTime _ReleaseDateTime ;
        
        /// <summary>
        /// Filled on first read; default(DateTime) means not yet set, so the constant is assigned
        /// at most once per instance.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime =  new DateTime(2017, 09, 29);
                }
                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// Declared new, so this copy is returned only when the call is made through this class or
        /// through the interface it lists.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }
        
        /// <summary>
        /// Returns true only when the connection is ready and the command reports success; every
        /// other path yields false.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            
                // Integer parameters default to 0, string parameters to an empty string, and bits
                // to 0, except @Active, which defaults to 1. @CreationInfo_DateTime defaults to
                // the earliest value smalldatetime can hold. @Guid alone defaults to null and is
                // replaced by newid() before the insert. So a call that passes only @ID = 5
                // inserts an active product with ID 5, an empty name and notes, all other flags
                // off and a fresh Guid. @Features_MotorDriverOptions is char(32), so its empty
                // default is stored as 32 spaces.
                string sql = @"ALTER PROCEDURE [electronicProducts].[RestoreElectronicProductFromBackup]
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
    @BrandingCode int = 0,
    @RecordVersion int = 0,
    @Guid uniqueidentifier = null,
	@Features_ForCLIQConnectKeys bit = 0,
    @Features_UseShortTimeSequenceLock bit = 0,
    @Features_RequireOnlineOpen bit = 0,
    @Features_OnlineOpenOverrideCredentials bit = 0,
    @Features_KeyTimeResetAtEveryPOR bit = 0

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
									Features_ForCLIQConnectKeys, Features_UseShortTimeSequenceLock, Features_RequireOnlineOpen, Features_OnlineOpenOverrideCredentials, Features_KeyTimeResetAtEveryPOR)
                           VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,
                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,
                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,
                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,
                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,
                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,
                                    @Features_SysLogTime,@AACompanyCode,@RecordVersion, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory,@BrandingCode, @Guid, 
									@Features_ForCLIQConnectKeys, @Features_UseShortTimeSequenceLock, @Features_RequireOnlineOpen, @Features_OnlineOpenOverrideCredentials, @Features_KeyTimeResetAtEveryPOR)
END;";
                
                // The INSERT column list does not follow the parameter order. After
                // Features_SysLogTime it lists AACompanyCode, RecordVersion,
                // Features_DelayLockTime and on to BrandingCode and Guid, while the parameters
                // declare @RecordVersion after @BrandingCode. VALUES is matched to columns purely
                // by position, so a new column needs its parameter at the same position in both
                // lists; a shift stores values in the wrong columns or fails on conversion.
                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);

                // Blocks the calling thread until the server has processed the ALTER.
                result.Wait();

                return result.Result;
            }
            catch
            {
                // No exception type is filtered, so a failure while waiting also ends here as
                // false.
                return false;
            }
        }
    }
}
