/*
 * Replaces the stored procedure [electronicProducts].[CreateElectronicProduct] with a version that
 * inserts one row into ElectronicProducts, taking one parameter for each column it fills.
 * ApplyUpdate first checks that the connection can run a command. It then sends the whole ALTER
 * PROCEDURE text as a single batch through DatabaseUtils.ExecuteNonQuery, blocks until that
 * finishes and returns the outcome as a bool. ID and ReleaseDateTime are computed on first read
 * and cached in private fields. Applied and AppliedDateTime are reached through the interface but
 * kept by the base class.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces;

namespace DBSchemaUpdater.Plugins._501_600
{
    /// <summary>
    /// Description, SchemaVersion, ID and ReleaseDateTime override members of
    /// DatabaseUpdatePluginBase. The explicit members at the end map the interface's applied state
    /// onto the same base properties.
    /// </summary>
    public class Update00598 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Settings

        /// <summary>
        /// Holds default(Guid) until the ID getter first runs, and the computed value after that.
        /// </summary>
        private Guid _Guid; /// <summary>
        /// Plugin indentifier
        /// </summary>
        public override Guid ID
        {
            get
            {
                // A cached value is reused, so GuidUtils.Create is called once per instance,
                // unless it returns default(Guid), in which case it runs again on every read.
                if (_Guid == default(Guid))
                {
                    // GetType().ToString() gives the runtime type's full name, namespace included,
                    // so renaming or moving the class changes the input passed to
                    // GuidUtils.Create.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        public override String Description
        {
            get
            {
                // A constant string, returned as is on every read.
                return "Change store procedure [electronicProducts].[CreateElectronicProduct]";
            }
        }

        /// <summary>
        /// Version of database againts this update plugin can be applied
        /// </summary>
        public override int SchemaVersion
        {
            // Fixed at 598, the same number as in the class name; ApplyUpdate never reads it.
            get { return 598; }
        }

        /// <summary>
        /// Same lazy pattern as _Guid: default(DateTime) means the getter has not yet filled it.
        /// </summary>
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Update relesed date time
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Built on first read with no time part, so the stored value is at midnight.
                    _ReleaseDateTime = new DateTime(2015, 2, 3);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy. The cached _Guid and _ReleaseDateTime and
            // every field of the base class are copied as they stand, and reference-type fields
            // end up shared by the original and the clone.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the Update 
        /// </summary>
        /// <param name="connection">DB connection object</param>
        /// <returns>True if applyed and False if not</returns>
        public override bool ApplyUpdate(object connection)
        {
            // The connection check sits inside the try, so an exception from it is also reported
            // as false. When the connection is not ready, the method returns false before anything
            // is sent to the server.
            try
            {
                //Check the connection
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // ALTER PROCEDURE works only on an existing procedure, and T-SQL requires it to
                // open its batch. Everything after AS up to the end of the string becomes the
                // body, so nothing else can be appended to this text. No parameter has a default,
                // so every caller of the new procedure must pass all of them. Columns and VALUES
                // are matched by position, so a new column must go at the same place in both
                // lists. The column list names no Features_Wipe, the column Update00599 drops from
                // the same table.
                string sQuery =
@"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] 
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
    SET NOCOUNT ON;
    INSERT INTO ElectronicProducts 
        (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, CreationInfo_Mode, 
        CreationInfo_Username,
                                    CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, 
        CLIQListSizes6, Features_HandleLogicalGroups,
                                    Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, 
        Features_RemotePDOptionsType,
                                    Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_HandleExpirationRights, 
        Features_KeyHardTry,
                                    Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, 
        Features_MotorDirection, Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,
                                    Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_SequenceLockTimeOut, Features_BatteryNoLoadIsDriven, 
        Features_BatteryDrivingLoad,
                                    Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, Features_NATIndexActivated,
                                    Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, 
        Features_AutomaticDSTAdjustment, Features_CloseEventRecordingInAuditTrail,
                                    Features_SysLogTime,AACompanyCode)
      VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, 
        @CreationInfo_Mode, @CreationInfo_Username,
                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, 
                                    @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,
                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, 
                                    @Features_RemotePDOptionsType,
                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, 
                                    @Features_KeyHardTry,
                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, 
                                    @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_SequenceLockTimeOut, @Features_BatteryNoLoadIsDriven, 
                                    @Features_BatteryDrivingLoad,
                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, 
                                    @Features_NATIndexActivated,
                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, 
                                    @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,
                                    @Features_SysLogTime,@AACompanyCode)
END;";


                // Wait blocks the calling thread until the command ends. If the task faults, Wait
                // throws an AggregateException, which the catch below turns into false.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sQuery);
                task.Wait();
                // Wait has already finished, so Result does not block again; the plugin's success
                // is whatever bool ExecuteNonQuery produced.
                return task.Result;
            }
            catch
            {
                // Any exception from the check, the execution or the wait is swallowed and
                // reported as false. Callers therefore get the same answer for a closed connection
                // as for a SQL error.
                return false;
            }
        }

        #endregion

        #region Implement Interface

        /// <summary>
        /// Both properties forward to the base class. Reading or setting Applied or AppliedDateTime
        /// through the interface or through DatabaseUpdatePluginBase touches the same value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }

        #endregion
    }
}
