using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;


namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    ///  Edit Stored Procedure [electronicProducts].[UpdateElectronicProduct] to return the number of rows affected
    /// </summary>
    public class Update10183 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The ID is built on first read and kept in the field, so later reads return the
                // same value.
                if (_Guid == default(Guid))
                {
                    // Because the GUID comes from the type name, Update10183 always gets the same
                    // ID. Renaming the class would make the update look unapplied.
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
                // Only the first read builds the date; later reads return the cached value.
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
                return "Edit Stored Procedure [electronicProducts].[UpdateElectronicProduct] to return the number of rows affected";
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
                // Schema version after this step. It sits between 10182 and 10185, and plugins are
                // told apart by this number.
                return 10183;      
            }
        }
        /// <summary>
        /// Cloning this object
        /// </summary>
        /// <returns>A clone of this object.</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // The clone shares the same ID and release date because the fields are copied as they
            // are.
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
                // If the connection is not ready to run a command, the update is reported as not
                // applied and no SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // SET NOCOUNT OFF lets the caller read how many rows changed. The WHERE on
                // IDInstallation and ID selects the row, so zero rows means no product matched
                // those keys.
                string storedProcedure = @"ALTER PROCEDURE [electronicProducts].[UpdateElectronicProduct] 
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
    Features_SysLogTime = @Features_SysLogTime,
    AACompanyCode = @AACompanyCode

 WHERE (IDInstallation = @IDInstallation AND ID = @ID)
END;";
                // The SQL text is sent as one batch. ALTER needs the procedure to exist already,
                // otherwise the batch fails.
                var quary = DatabaseUtils.ExecuteNonQuery(connection, storedProcedure);
                quary.Wait();
                // Wait has already finished the task, so Result does not block; it reports whether
                // the ALTER was accepted.
                return quary.Result;
            }
            catch 
            { 
                // Failures of any kind come back as false instead of an exception.
                return false; 
            }
        }
    }
}
