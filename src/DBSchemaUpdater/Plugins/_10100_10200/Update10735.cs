/*
 * Redefines [electronicProducts].[CreateElectronicProduct] so that inserting a new
 * ElectronicProducts row also sets Features_DelayLockTime, the column added by the 10730 update.
 * The procedure takes every column value as an optional parameter with a default and inserts one
 * row. It starts the row's RecordVersion at 1, and the Set...Field procedures then raise it by one
 * per call. ApplyUpdate sends the ALTER PROCEDURE text through DatabaseUtils after a connection
 * check, blocks on the result and reports failure as false. The explicit interface members keep
 * Applied and AppliedDateTime in the base class.
 */
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10735 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Backing field for ID. Guid.Empty means the value has not been computed yet, so a
        /// computed empty GUID would be recomputed on every read.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The runtime type name, for example
                    // DBSchemaUpdater.Plugins._10100_10200.Update10735, is the only varying input
                    // to the GUID.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Backing field for ReleaseDateTime; default(DateTime) marks it as not yet assigned.
        /// </summary>
        private DateTime _ReleaseDateTime;
/// <summary>
/// General description of the plug-in.
/// </summary>
        public override string Description
        {
            get
            {
                return @"ALTER stored procedure [electronicProducts].[CreateElectronicProduct] ";
            }
        }
        
/// <summary>
/// The schema version this plugin cares about.
/// </summary>
        public override int SchemaVersion
        {
            // This update must follow 10730, because the INSERT names the column that update adds.
            get { return 10735; }
        }
        
/// <summary>
/// Date when this plugin was released.
/// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 3, 16);
                }

                return _ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // The shallow copy carries the cached ID and release date, so the clone reports the
            // same identity without recomputing it.
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Returns true only when DatabaseUtils finds the connection ready and the execution task
        /// reports success.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returning here means no statement is sent over a connection that DatabaseUtils
                // considers unable to run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Every parameter has a default, so a caller may pass only the values it needs by
                // name. Omitted parameters insert their listed default, mostly 0 or '', with
                // @Active = 1, rather than NULL. The row's ID is taken from @ID as given.
                // @Features_DelayLockTime is the last parameter, so all earlier parameters keep
                // their positions for callers that pass them in order.
                string CreateElectronicProductProcedure= "ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] \r\n"+
                   "   @IDInstallation int = 0,\r\n"+
                   "   @ID int = 0,\r\n"+
                   "   @IDDownloader int = 0,\r\n" +
                    "    @IDBootloader int = 0,\r\n"+
                    "    @IDFirmware int = 0,\r\n"+
                    "    @ASICType tinyint = 0,    \r\n"+
                   "   @ElectronicProductType tinyint = 0,\r\n"+
                    "    @Name nvarchar(50) = '', \r\n"+
                   "   @Number int = 0,\r\n"+
                    "    @Version int = 0,\r\n"+
                   "   @Notes nvarchar(max) = '',\r\n"+
                    "    @Deleted bit = 0,\r\n"+
                    "    @Active bit = 1,    \r\n"+
                    "    @Assigned bit = 0,\r\n"+
                    "    @CreationInfo_Mode tinyint = 0,\r\n"+
                    "    @CreationInfo_Username nvarchar(50) ='',\r\n"+
                    "    @CreationInfo_DateTime smalldatetime = '1900-01-01 00:00:00',\r\n"+
                   "   @BoardNumber int = 0,\r\n"+
                   "   @BoardVersion int = 0,\r\n"+
                   "   @BoardVersionChecked bit = 0,\r\n"+
                    "    @CLIQListSizes1 int = 0,\r\n"+
                    "    @CLIQListSizes2 int = 0,\r\n"+
                    "    @CLIQListSizes3 int = 0,\r\n"+
                    "    @CLIQListSizes4 int = 0,\r\n"+
                    "    @CLIQListSizes5 int = 0,\r\n"+
                    "    @CLIQListSizes6 int = 0,\r\n"+
                    "    @Features_HandleLogicalGroups bit = 0,\r\n"+
                    "    @Features_WriteToFlashAfterBigCapLoading bit = 0,\r\n"+
                    "    @Features_HandleSysLog bit = 0,\r\n"+
                    "    @Features_SysLogLevel int = 0,\r\n"+
                    "    @Features_SupportCLIQGO bit = 0,\r\n"+
                    "    @Features_ComponentAssembled int = 0,\r\n"+
                    "    @Features_RemotePDOptionsType tinyint = 0,\r\n"+
                    "    @Features_HandleAlternativePDFCodes bit = 0,\r\n"+
                    "    @Features_Quartz bit = 0,\r\n"+
                    "    @Features_ScheduleOverMidNight bit = 0,\r\n"+
                    "    @Features_QtyTimeWindows int = 0,\r\n"+
                    "    @Features_HandleExpirationRights bit = 0,\r\n"+
                    "    @Features_KeyHardTry smallint = 0,\r\n"+
                    "    @Features_GoodIndicationDelay int = 0,\r\n"+
                    "    @Features_BadIndicationDelay int = 0,\r\n"+
                    "    @Features_MotorDriver smallint = 0,\r\n"+
                    "    @Features_MotorDriverOptions char(32) = '',\r\n"+
                    "    @Features_MotorHardTry smallint = 0,\r\n"+
                    "    @Features_MotorDirection tinyint = 0,\r\n"+
                    "    @Features_LoadBigCapTo2_7v bit = 0,\r\n"+
                    "    @Features_SupportDelayLockOptions bit = 0,\r\n"+
                    "    @Features_ElectricalClosing bit = 0,\r\n"+
                    "    @Features_LockSaunaSchedule bit = 0,\r\n"+
                    "    @Features_SequenceLock bit = 0,\r\n"+
                    "    @Features_BatteryNoLoadIsDriven int = 0,\r\n"+
                    "    @Features_BatteryDrivingLoad int = 0,\r\n"+
                    "    @Features_CircularNormalAuditTrail bit = 0,\r\n"+
                    "    @Features_SequenceLockKeyGroup bit = 0,\r\n"+
                    "    @Features_ShutdownTimeOut int = 0,\r\n"+
                    "    @Features_AuditTrailUsePermited bit = 0,\r\n"+
                    "    @Features_NATIndexActivated bit = 0,\r\n"+
                    "    @Features_AuditRepeatTime int = 0,\r\n"+
                    "    @Features_RecordingInAuditTrailActivated bit = 0,\r\n"+
                    "    @Features_BuzzerActivated bit = 0,\r\n"+
                    "    @Features_LEDOperationActivated bit = 0,\r\n"+
                    "    @Features_AutomaticDSTAdjustment bit = 0,\r\n"+
                    "    @Features_CloseEventRecordingInAuditTrail bit = 0,\r\n"+
                    "    @Features_SysLogTime int = 0,\r\n"+
                    "    @AACompanyCode tinyint = 0,\r\n" +
                    "    @Features_DelayLockTime int = 0\r\n" +
                    "\r\n"+
                  "AS     \r\n"+
                  "BEGIN\r\n"+
                  "    SET NOCOUNT OFF;\r\n"+
                    "    INSERT INTO ElectronicProducts \r\n"+
                  "            (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, CreationInfo_Mode, \r\n"+
                    "            CreationInfo_Username,\r\n"+
                  "            CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, \r\n"+
                    "            Features_HandleLogicalGroups,\r\n"+
                  "            Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, Features_RemotePDOptionsType,\r\n"+
                  "            Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_HandleExpirationRights, Features_KeyHardTry,\r\n"+
                  "            Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, \r\n"+
                  "            Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,\r\n"+
                  "            Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,\r\n"+
                  "            Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, Features_NATIndexActivated,\r\n"+
                  "            Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, Features_AutomaticDSTAdjustment, \r\n"+
                  "            Features_CloseEventRecordingInAuditTrail,\r\n"+
                  "            Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime)\r\n"+
                  "     VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, \r\n"+
                 "            @CreationInfo_Mode, @CreationInfo_Username,\r\n"+
                  "            @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, \r\n"+
                  "            @CLIQListSizes6, @Features_HandleLogicalGroups,\r\n"+
                  "            @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,\r\n"+
                 "            @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,\r\n"+
                  "            @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, \r\n"+
                  "            @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,\r\n"+
                  "            @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,\r\n"+
                  "            @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,\r\n"+
                  "            @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, \r\n"+
                  "            @Features_CloseEventRecordingInAuditTrail,\r\n"+
                  "            @Features_SysLogTime,@AACompanyCode,1, @Features_DelayLockTime)\r\n"+
                  "END;";
                // The column list and the VALUES list are matched by position, so a column added
                // to one must go into the other at the same place. RecordVersion gets the literal
                // 1, so a new row starts at version 1 and the first
                // SetElectronicProductOptionField call on it returns 2. ALTER PROCEDURE needs the
                // procedure to exist and replaces its whole body, so this text must include every
                // earlier column as well as the new one.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, CreateElectronicProductProcedure);
                // If Features_DelayLockTime is absent, the server rejects the ALTER, because
                // ElectronicProducts exists but lacks a column the INSERT names. That error
                // surfaces from Wait.
                task.Wait();
                // Read after Wait, so Result holds ExecuteNonQuery's outcome without blocking
                // again.
                return task.Result;
            }
            catch
            {
                // Swallows every exception. A server error while altering the procedure leaves the
                // previous definition in place and reports only false.
                return false;
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base class, so the applied flag
        /// is one value whichever type the caller holds.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        /// <summary>
        /// Same forwarding for the time of application.
        /// </summary>
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
        
    }
}
