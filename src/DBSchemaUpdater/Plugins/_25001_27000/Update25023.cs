/*
 * Replaces the stored procedure that inserts one row into ElectronicProducts, so that it also
 * takes and stores the two online-open feature flags. The class gives the step a fixed schema
 * version, a description, a release date and an ID derived from its type name. ApplyUpdate checks
 * the connection, sends one ALTER PROCEDURE text through DatabaseUtils.ExecuteNonQuery and blocks
 * until it gets the result. ID and ReleaseDateTime are filled lazily into the two private fields
 * on first read, and Clone copies whatever those fields hold at that moment. Inside the new
 * procedure body, SET NOCOUNT OFF lets the insert's row count reach the procedure's caller.
 */
namespace DBSchemaUpdater.Plugins._25001_27000
{
    #region Usings 
        // System
        using System; 
        using System.Threading.Tasks;

        // Framework
        using Interfaces;
        using Interfaces.Entities.AdminTool; 
        using Types; 

        // DBSchemaUpdater
        using DBSchemaUpdater.Utils.Misc;
        using DBSchemaUpdaterCommon;
    #endregion

    /// <summary>
    /// <para>Class <b>Update25023</b>, a class to update the Database schema.</para>
    /// </summary>
    public class Update25023 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields 
        /// <summary>
        /// Unique identifier for this plugin.
        /// </summary>
        private Guid _Guid;

        /// <summary>
        /// Release date/time of this plugin.
        /// </summary>
        private DateTime _ReleaseDateTime;      
        #endregion

        #region Properties 
        /// <summary>
        /// Gets unique identifier for this plugin.
        /// </summary>
        public override Guid ID
        {
            // GetType() returns the runtime type, so a subclass of this class would hash its own
            // full name and get a different ID. An empty Guid in the field marks "not yet
            // computed", so the value is built on first read and reused after that.
            get
            {
                // The ID is computed once from the type name, so it stays the same for this class
                // across runs.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                // Two threads reading this at the same time may both compute the value, but both
                // hash the same name, so they store the same Guid.
                return this._Guid;
            }
        }

        /// <summary>
        /// Gets description of the plugin.
        /// </summary>
        public override string Description
        {
            // The description only describes the step; ApplyUpdate builds its command separately,
            // so editing this text does not change the SQL that runs.
            get
            {
                return "ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct]  Add RequireOnlineOpen, OnlineOpenOverrideCredentials";
            }
        }

        /// <summary>
        /// Gets database schema version to be updated to.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // This number and the digits in the class name are separate. Renaming the class
                // changes ID but leaves this version as it is, and changing this literal leaves ID
                // as it is.
                return 25023;
            }
        }

        /// <summary>
        /// Gets release date/time of this plugin.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the field as unset. The date built here has midnight as
                // its time and an unspecified DateTimeKind, so comparing it with a UTC or local
                // value does no conversion.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new System.DateTime(2017, 03, 02);
                return this._ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clones an IDatabaseUpdatePlugin object.
        /// </summary>
        /// <returns>A copy of an IDatabaseUpdatePlugin object.</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, and both fields are value types, so the clone
            // gets its own copies. An instance that was cloned before ID or ReleaseDateTime was
            // read leaves the clone to compute those values itself on first use.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// <para>Applies the updates related with the plugin and the scheme version.</para>
        /// </summary>  
        /// <param name="connection">Object containing a valid database connection.</param>
        /// <returns>true if successful; false otherwise.</returns> 
        public override bool ApplyUpdate(System.Object connection)
        {
            // The variable is declared before the try block but is set and used only inside it, so
            // nothing after the catch depends on it.
            string sCommand;

            // The try block also covers the connection check, so an exception thrown while
            // checking readiness ends in the same false result as a failed command.
            try
            {
                // Nothing is executed unless the connection is ready for a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                #region Body -> The code to be executed in the database (BEGIN).
                // RecordVersion is always set to 1 on insert and is not a parameter. The two new
                // online-open flags default to 0, so existing callers that do not pass them still
                // work.
                sCommand = @"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] 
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
    @Features_OnlineOpenOverrideCredentials bit = 0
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
                                    Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime, Features_VerboseNAT, Features_ExternalMemory, Features_ForCLIQConnectKeys, Features_UseShortTimeSequenceLock, Features_RequireOnlineOpen, Features_OnlineOpenOverrideCredentials)
                           VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,
                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,
                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,
                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,
                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,
                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,
                                    @Features_SysLogTime,@AACompanyCode,1, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory, @Features_ForCLIQConnectKeys, @Features_UseShortTimeSequenceLock, @Features_RequireOnlineOpen, @Features_OnlineOpenOverrideCredentials)
END;
";

                // ALTER requires [electronicProducts].[CreateElectronicProduct] to already exist
                // in the database.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sCommand);
                // Waiting here keeps the plugin synchronous, so the next schema version does not
                // run before this one finishes.
                task.Wait();
                // Result is read only after Wait has returned, so it does not block again. A false
                // result from ExecuteNonQuery is passed straight through without any exception,
                // while a faulted task makes Wait throw and control goes to the catch below.
                return task.Result;
                #endregion Body -> The code to be executed in the database (END).
            }
            catch
            {
                // Any error, including one raised inside the task, becomes a plain false with no
                // further detail.
                return false;
            }
        }
        #endregion
    }
}
