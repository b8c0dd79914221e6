/*
 * Replaces electronicProducts.CreateElectronicProduct so that newly inserted ElectronicProducts
 * rows can set Features_ForCLIQConnectKeys, through a trailing parameter that defaults to 0. ID
 * and ReleaseDateTime are computed on first read and then cached. SchemaVersion numbers this step
 * 25003. ApplyUpdate runs the ALTER PROCEDURE on the given connection and blocks until it
 * completes. A not-ready connection or any exception is reported as false.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25003 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members
        /// <summary>
        /// Both fields start at their type defaults, which the getters treat as "not yet set".
        /// </summary>
        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // base.GetType() still returns the runtime type, Update25003, whose full name
                    // goes into the GUID together with the DnsNamespace constant.
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                // Human-readable text only; ApplyUpdate does not read it.
                return @"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] to Add ForCLIQConnectKeys";
            }
        }

        public override int SchemaVersion
        {
            get { return 25003; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // The literal never equals default(DateTime), so this branch runs once, and
                    // later reads return the cached value.
                    _ReleaseDateTime = new DateTime(2017, 2, 27);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        #region IDatabaseUpdatePlugin Members
        /// <summary>
        /// Shallow copy: the clone starts with whatever ID and release date this instance has
        /// already cached.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// The connection arrives as object and is passed unchanged to the DatabaseUtils helpers.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before any SQL is sent if the connection isn't ready.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // Every parameter has a default, so callers may omit any of them; omitted ones
                // insert 0, empty strings, Active = 1 or a fixed placeholder datetime. The INSERT
                // column list and VALUES list match by position, so a new column must go in the
                // same place in both; Features_ForCLIQConnectKeys is last in each. RecordVersion
                // is not a parameter, and every insert sets it to the literal 1. Passing only @ID
                // = 7 and @Name = 'Door' inserts row 7 named Door with Active 1, RecordVersion 1
                // and Features_ForCLIQConnectKeys 0.
                string command = @"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] 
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
    @Features_ForCLIQConnectKeys bit = 0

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
                                    Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime, Features_VerboseNAT, Features_ExternalMemory, Features_ForCLIQConnectKeys)
                           VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,
                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,
                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,
                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,
                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,
                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,
                                    @Features_SysLogTime,@AACompanyCode,1, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory, @Features_ForCLIQConnectKeys)
END;
";

                // The procedure inserts into Features_ForCLIQConnectKeys, so this step depends on
                // Update25001 having added that column. ALTER PROCEDURE also requires the
                // procedure to exist already, because it does not create one. Either error ends in
                // the catch below.
                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                task.Wait();

                // The bool comes from the completed task that DatabaseUtils.ExecuteNonQuery
                // returned.
                return task.Result;
            }
            catch
            {
                // The bare catch also absorbs the AggregateException that Wait throws for a
                // faulted task. Callers see only false, with no error detail.
                return false;
            }
        }
        #endregion
        #endregion
    }
}
