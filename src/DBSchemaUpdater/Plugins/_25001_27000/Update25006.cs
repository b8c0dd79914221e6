/*
 * Redefines the CreateElectronicProduct stored procedure so it accepts and inserts the
 * UseShortTimeSequenceLock feature flag added to ElectronicProducts by update 25004. The procedure
 * inserts one row from a long list of parameters, each with a default, and starts every new row at
 * RecordVersion 1. ApplyUpdate checks the connection, sends the ALTER PROCEDURE text as a single
 * command, blocks until it completes and reports success as a boolean, turning any exception into
 * false. Identity, description, version number and release date are constant per class, and the
 * Guid and date are computed lazily and cached.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    /// <summary>
    /// Derives from the shared plugin base and restates the interface's Applied and AppliedDateTime
    /// members explicitly, both backed by the base class.
    /// </summary>
    public class Update25006 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached ID; it stays at default(Guid) until the ID getter first runs.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Cached release date, filled on first read of ReleaseDateTime in the same way.
        /// </summary>
        private DateTime _ReleaseDateTime;
        
        #region Actualización BD / versión


        
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // Computed from the namespace constant and the full type name, so moving or
                    // renaming the class changes the input.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                // Describes the change; the SQL actually executed is the text built in
                // ApplyUpdate.
                return "ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] to Add UseShortTimeSequenceLock";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // The procedure names the column added at 25004, so this update has to be applied
                // after that one.
                return 25006;
            }
        }


        public override DateTime ReleaseDateTime
        {
            get
            {
                // Same lazy pattern as the ID: default(DateTime) stands for not yet set.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 2, 28);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion
        #region IDatabaseBasePlugin Members
  

        
        /// <summary>
        /// A shallow copy made with MemberwiseClone; cached values and base-class fields are copied
        /// as they stand.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false without running anything when the connection is not ready for a
                // command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every parameter has a default, so callers can pass only what they need; a caller
                // that omits @Features_UseShortTimeSequenceLock stores 0, the same value the
                // column default gives. The INSERT column list and the VALUES list are matched by
                // position, so any new column must be added at the same spot in both.
                // RecordVersion sits between AACompanyCode and Features_DelayLockTime and receives
                // the literal 1 rather than a parameter. SET NOCOUNT OFF leaves the row count
                // message on. ALTER PROCEDURE needs the procedure to exist already and the new
                // column to be present.
                string sql = @"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] 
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
    @Features_UseShortTimeSequenceLock bit = 0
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
                                    Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime, Features_VerboseNAT, Features_ExternalMemory, Features_ForCLIQConnectKeys, Features_UseShortTimeSequenceLock)
                           VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,
                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,
                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,
                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,
                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,
                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,
                                    @Features_SysLogTime,@AACompanyCode,1, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory, @Features_ForCLIQConnectKeys, @Features_UseShortTimeSequenceLock)
END;
";
                // Sends the whole batch as one non-query command; the task's bool result becomes
                // the method's result.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Synchronous wait; a faulted task throws here, wrapped in an AggregateException,
                // and lands in the catch.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any failure, including a rejected ALTER, is reported as false.
                return false;
            }
        }



        /// <summary>
        /// Explicit interface implementation that forwards to the base property, keeping one
        /// applied flag whichever type the caller uses.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied 
        { 
            get { return base.Applied; } 
            set { base.Applied = value; } 
        }

        /// <summary>
        /// Forwards the applied timestamp to the base class in the same way.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime 
        { 
            get { return base.AppliedDateTime; } 
            set { base.AppliedDateTime = value; } 
        }
    }
}
