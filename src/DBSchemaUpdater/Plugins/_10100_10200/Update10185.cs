using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    ///  Edit Stored Procedure [electronicProducts].[CreateElectronicProduct] to return the number of rows affected
    /// </summary>
    public class Update10185 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Properties
        #region Own
        /// <summary>
        /// The unique GUID of this database update. This one is like a fingerprint and can never overlap with any other update. 
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Mandatory. Returns the field _Guid 
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The GUID is derived from the full type name, so renaming or moving this class
                // changes the ID and makes the update look new to anything that records applied
                // IDs.
                if (_Guid == default(Guid))
                {
                    // Namespace plus type name gives the same GUID on every run and every machine,
                    // so the value is never stored in code.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());      
                }
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// A manually entered DateTime. Shall be a DateTime where the bugfix had been released to stable/master
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the field as not yet set, so the date is built once and
                // cached on first read.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 15);      
                }
                return _ReleaseDateTime;
            }
        }
        /// <summary>
        /// Please return the correct description here that explains what this Plugin does.  
        /// <example>
        /// return "(AT-1502) TimeMode [ALWAYS] offline in AdminTool shall be creatable in general"; 
        /// </example>
        /// </summary>
        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [electronicProducts].[CreateElectronicProduct] to return the number of rows affected";
            }
        }

        #endregion
        #region Inherited
        /// <summary>
        /// Please return the correct SchemaVersion as the version the updated Database will have after this patch.   
        /// <example>
        /// return 10096; //AdminTool V1.00.96  
        /// return 10099; //!!! This database update will bring the Version to V1.00.97  !!! 
        /// </example>
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // This number is the version the database will have after the update; it must stay
                // unique among the plugins and fit the order of its neighbours, 10183 and below.
                return 10185;      
            }
        }
        /// <summary>
        /// Cloning this object
        /// </summary>
        /// <returns>A clone of this object.</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies the cached GUID and date along with the object, so a clone
            // reports the same ID.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion
        #endregion

        /// <summary>
        /// This method is the main purpose of this Class/Plugin. The datatype of the connection parameter can not be typed
        /// directly as it would make this plugin depending to the Microsoft.Sql... Namespace. As they are disposable, this Plugin
        /// would never be allowed on a mobile device.  
        /// </summary>
        /// <param name="connection">Pass an object of a Microsoft.Sql... object as this IDBC Connection to a SqlDatabase</param>
        /// <returns>True if the update was applied, otherwise false</returns>    
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that cannot run a command ends the update as not applied, before
                // any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // ALTER only works if the procedure already exists. The parameter list and the
                // column list must stay in the same order and count, because VALUES matches them
                // by position, not by name.
                string storedProcedure = @"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] 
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
    @Features_SysLogTime int,
    @AACompanyCode tinyint

AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO ElectronicProducts 
        (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, CreationInfo_Mode, 
CreationInfo_Username,
        CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, 
Features_HandleLogicalGroups,
        Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, Features_RemotePDOptionsType,
        Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_HandleExpirationRights, Features_KeyHardTry,
        Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, Features_LoadBigCapTo2_7v,
        Features_SupportDelayLockOptions,
        Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_SequenceLockTimeOut, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,
        Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, Features_NATIndexActivated,
        Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, Features_AutomaticDSTAdjustment, 
        Features_CloseEventRecordingInAuditTrail,Features_SysLogTime,AACompanyCode)
 VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, @CreationInfo_Mode, 
        @CreationInfo_Username,
         @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, @CLIQListSizes6, 
        @Features_HandleLogicalGroups,
         @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,
         @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,
         @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, 
        @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
         @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_SequenceLockTimeOut, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
         @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,
         @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, 
        @Features_CloseEventRecordingInAuditTrail,
         @Features_SysLogTime,@AACompanyCode)
END;";
                // The helper returns a task; Wait blocks here so the result is known before the
                // method returns.
                var quary = DatabaseUtils.ExecuteNonQuery(connection, storedProcedure);
                quary.Wait();
                // Result is the helper's own success flag, so true means the database accepted the
                // ALTER.
                return quary.Result;
            }
            catch 
            { 
                // Any exception, from the SQL or from a faulted task wrapped by Wait, is turned
                // into false so that one failing step does not throw.
                return false; 
            }
        }
    }
}
