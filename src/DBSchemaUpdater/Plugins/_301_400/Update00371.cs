/*
 * Redefines [electronicProducts].[CreateElectronicProduct] as schema update 371. The plugin has a
 * lazily cached ID and release date and a fixed description. Its ApplyUpdate sends one ALTER
 * PROCEDURE batch and waits for it. The redefined procedure inserts one ElectronicProducts row
 * built from its parameters, with Features_SysLogTime as the last column and no
 * Features_SysLogExpirationTime. A failed readiness check, a server error and any other exception
 * all end as false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00371 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached ID; Guid.Empty means it has not been computed yet.
        /// </summary>
        Guid _Guid;

        public override Guid ID
        {
            get
            {
                // The first read derives the ID from DnsNamespace and the full type name
                // "DBSchemaUpdater.Plugins._301_400.Update00371"; a rename or a namespace move
                // changes that input.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            // The procedure named here is the one the SQL below alters. Nothing in the code drops
            // a column; only the new parameter list and the INSERT lists leave
            // Features_SysLogExpirationTime out.
            get { return "Delete Features_SysLogExpirationTime to the [ElectronicProducts].[CreateElectronicProduct] stored procedure"; }
        }

        public override int SchemaVersion
        {
            // 371, one above Update00370.
            get { return 371; }
        }

        DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set once on first read; default(DateTime) stands for unset.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 10, 22);
                return _ReleaseDateTime;
            }
        }
        /// <summary>
        /// Makes a shallow copy via MemberwiseClone, cached fields included. Because it is declared
        /// with new, it is chosen only through an Update00371-typed reference, not through
        /// DatabaseUpdatePluginBase.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the extension check on the object-typed connection fails, nothing is sent.
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;
                // The INSERT matches columns to VALUES by position, so the parameter list, the
                // column list and the VALUES list must change together. For example, a parameter
                // added after @Features_SysLogTime needs its column at the end of the column list
                // and its value at the end of VALUES. ALTER fails if the procedure does not exist,
                // and string.Format needs any literal { or } doubled.
                var s = string.Format(@"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] 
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
    @Features_Wipe bit,
    @Features_HandleExpirationRights bit,
    @Features_KeyHardTry smallint,
    @Features_GoodIndicationDelay int,
    @Features_BadIndicationDelay int,
    @Features_MotorDriver smallint,
    @Features_MotorDriverOptions text,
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
    @Features_SysLogTime int

AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO ElectronicProducts 
        (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, CreationInfo_Mode, 
        CreationInfo_Username,
        CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, 
        Features_HandleLogicalGroups,
        Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, 
        Features_RemotePDOptionsType,
        Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_Wipe, Features_HandleExpirationRights, Features_KeyHardTry,
        Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, 
        Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,
        Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_SequenceLockTimeOut, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,
        Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, Features_NATIndexActivated,
        Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, Features_AutomaticDSTAdjustment, 
        Features_CloseEventRecordingInAuditTrail,  Features_SysLogTime)
  VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, 
        @CreationInfo_Mode, @CreationInfo_Username,
        @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, @CLIQListSizes6, 
        @Features_HandleLogicalGroups,
        @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,
        @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_Wipe, @Features_HandleExpirationRights, 
        @Features_KeyHardTry,
        @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, 
        @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
        @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_SequenceLockTimeOut, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
        @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,
        @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, 
        @Features_CloseEventRecordingInAuditTrail, @Features_SysLogTime)
END;");
                // A single non-query command carries the whole batch.
                var task = connection.ExecuteNonQuery(s);
                // Waits synchronously; a faulted task throws here as an AggregateException.
                task.Wait();
                // The bool the task produced is passed through unchanged.
                return task.Result;
            }
            catch
            {
                // Any exception becomes false, so a caller cannot tell a missing procedure from a
                // lost connection.
                return false;
            }
        }
    }
}
