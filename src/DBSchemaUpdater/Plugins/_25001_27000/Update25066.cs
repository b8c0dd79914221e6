/*
 * Replaces the body of the stored procedure electronicProducts.UpdateElectronicProduct so that its
 * full-row update of ElectronicProducts also writes Features_KeyTimeResetAtEveryPOR from a new
 * last parameter. ID and ReleaseDateTime are computed on first read and kept in the two private
 * fields. Clone hands out a shallow copy that includes those caches. ApplyUpdate is the only step
 * that touches the database: it checks the connection, sends one ALTER PROCEDURE batch, blocks
 * until it finishes and maps both failure and exceptions to false.
 */
using System;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25066 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached ID value; stays Guid.Empty until the ID getter first runs.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Cached release date; stays DateTime.MinValue until the getter first runs.
        /// </summary>
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The GUID input combines GuidUtils.DnsNamespace with the runtime type's full
                // name, ending in Update25066. Renaming or moving the class changes that input.
                if(_Guid == Guid.Empty)
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "ALTER PROCEDURE [electronicProducts].[SetElectronicProductOptionField] To Add Features_KeyTimeResetAtEveryPOR";
        public override int SchemaVersion => 25066;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // A fixed date is stored on the first read and returned from the field from then
                // on.
                if (_ReleaseDateTime == DateTime.MinValue)
                    _ReleaseDateTime = new DateTime(2017, 3, 17);
                return _ReleaseDateTime;
            }
        }
        /// <summary>
        /// The new modifier hides the base Clone, so a call through a
        /// DatabaseUpdatePluginBase-typed reference runs the base version instead.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // Field-by-field shallow copy; both caches are value types and travel with the copy.
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection ends the step with false before any SQL is built or sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // No parameter of the altered procedure has a default. Every call must therefore
                // supply all of them, including the new @Features_KeyTimeResetAtEveryPOR, or SQL
                // Server rejects the call. The parameters are declared in a different order from
                // the SET list, which is harmless because each assignment names its column.
                string sqlSentence = "ALTER PROCEDURE [electronicProducts].[UpdateElectronicProduct] \r\n" +
                "\t@IDInstallation int,\r\n" +
                "\t@ID int,\r\n" +
                "\t@IDDownloader int,\r\n" +
                "    @IDBootloader int,\r\n" +
                "    @IDFirmware int,\r\n" +
                "    @ASICType tinyint,    \r\n" +
                "\t@ElectronicProductType tinyint,\r\n" +
                "    @Name nvarchar(50), \r\n" +
                "\t@Number int,\r\n" +
                "    @Version int,\r\n" +
                "\t@Notes nvarchar(max),\r\n"+
                "    @Deleted bit,\r\n" +
                "    @Active bit,    \r\n" +
                "    @Assigned bit,\r\n" +
                "    @CreationInfo_Mode tinyint,\r\n" +
                "    @CreationInfo_Username nvarchar(50),\r\n" +
                "    @CreationInfo_DateTime smalldatetime,\r\n" +
                "\t@BoardNumber int,\r\n" +
                "\t@BoardVersion int,\r\n" +
                "\t@BoardVersionChecked bit,\r\n" +
                "    @CLIQListSizes1 int,\r\n" +
                "    @CLIQListSizes2 int,\r\n" +
                "    @CLIQListSizes3 int,\r\n" +
                "    @CLIQListSizes4 int,\r\n" +
                "    @CLIQListSizes5 int,\r\n" +
                "    @CLIQListSizes6 int,\r\n" +
                "    @Features_HandleLogicalGroups bit,\r\n" +
                "    @Features_WriteToFlashAfterBigCapLoading bit,\r\n" +
                "    @Features_HandleSysLog bit,\r\n" +
                "    @Features_SysLogLevel int,\r\n" +
                "    @Features_SupportCLIQGO bit,\r\n" +
                "    @Features_ComponentAssembled int,\r\n" +
                "    @Features_RemotePDOptionsType tinyint,\r\n" +
                "    @Features_HandleAlternativePDFCodes bit,\r\n" +
                "    @Features_Quartz bit,\r\n" +
                "    @Features_ScheduleOverMidNight bit,\r\n" +
                "    @Features_QtyTimeWindows int,\r\n" +
                "    @Features_HandleExpirationRights bit,\r\n" +
                "    @Features_KeyHardTry smallint,\r\n" +
                "    @Features_GoodIndicationDelay int,\r\n" +
                "    @Features_BadIndicationDelay int,\r\n" +
                "    @Features_MotorDriver smallint,\r\n" +
                "    @Features_MotorDriverOptions char(32),\r\n" +
                "    @Features_MotorHardTry smallint,\r\n" +
                "    @Features_MotorDirection tinyint,\r\n" +
                "    @Features_LoadBigCapTo2_7v bit,\r\n" +
                "    @Features_SupportDelayLockOptions bit,\r\n" +
                "    @Features_ElectricalClosing bit,\r\n" +
                "    @Features_LockSaunaSchedule bit,\r\n" +
                "    @Features_SequenceLock bit,\r\n" +
                "    @Features_BatteryNoLoadIsDriven int,\r\n" +
                "    @Features_BatteryDrivingLoad int,\r\n" +
                "    @Features_CircularNormalAuditTrail bit,\r\n" +
                "    @Features_SequenceLockKeyGroup bit,\r\n" +
                "    @Features_ShutdownTimeOut int,\r\n" +
                "    @Features_AuditTrailUsePermited bit,\r\n" +
                "    @Features_NATIndexActivated bit,\r\n" +
                "    @Features_AuditRepeatTime int,\r\n" +
                "    @Features_RecordingInAuditTrailActivated bit,\r\n" +
                "    @Features_BuzzerActivated bit,\r\n" +
                "    @Features_LEDOperationActivated bit,\r\n" +
                "    @Features_AutomaticDSTAdjustment bit,\r\n" +
                "    @Features_CloseEventRecordingInAuditTrail bit,\r\n" +
                "    @Features_SysLogTime int,\r\n" +
                "    @AACompanyCode tinyint,\r\n" +
                "    @Features_DelayLockTime int,\r\n" +
                "    @Features_VerboseNAT bit,\r\n" +
                "    @Features_ExternalMemory TinyInt,\r\n" +
                "    @Features_ForCLIQConnectKeys bit,\r\n" +
                "    @Features_UseShortTimeSequenceLock bit,\r\n" +
                "    @Features_RequireOnlineOpen bit,\r\n" +
                "    @Features_OnlineOpenOverrideCredentials bit,\r\n" +
                "    @Features_KeyTimeResetAtEveryPOR bit\r\n" +
                "AS     \r\n" +
                "BEGIN\r\n" +
                "    SET NOCOUNT OFF;\r\n" +
                "\tUPDATE dbo.ElectronicProducts SET\r\n" +
                "\t IDInstallation = @IDInstallation,\r\n" +
                "\tID = @ID,\r\n" +
                "\tIDDownloader = @IDDownloader,\r\n" +
                "    IDBootloader = @IDBootloader,\r\n" +
                "    IDFirmware = @IDFirmware,\r\n" +
                "    ASICType = @ASICType,    \r\n" +
                "\tElectronicProductType = @ElectronicProductType,\r\n" +
                "    Name = @Name, \r\n" +
                "\tNumber = @Number,\r\n" +
                "    Version = @Version,\r\n" +
                "\tNotes = @Notes,\r\n"+
                "    Deleted = @Deleted,\r\n" +
                "    Active = @Active,    \r\n" +
                "    Assigned = @Assigned,\r\n" +
                "    CreationInfo_Mode = @CreationInfo_Mode,\r\n" +
                "    CreationInfo_Username = @CreationInfo_Username,\r\n" +
                "    CreationInfo_DateTime = @CreationInfo_DateTime,\r\n" +
                "\tBoardNumber = @BoardNumber,\r\n" +
                "\tBoardVersion = @BoardVersion,\r\n" +
                "\tBoardVersionChecked = @BoardVersionChecked,\r\n" +
                "    CLIQListSizes1 = @CLIQListSizes1,\r\n" +
                "    CLIQListSizes2 = @CLIQListSizes2,\r\n" +
                "    CLIQListSizes3 = @CLIQListSizes3,\r\n" +
                "    CLIQListSizes4 = @CLIQListSizes4,\r\n" +
                "    CLIQListSizes5 = @CLIQListSizes5,\r\n" +
                "    CLIQListSizes6 = @CLIQListSizes6,\r\n" +
                "    Features_HandleLogicalGroups = @Features_HandleLogicalGroups,\r\n" +
                "    Features_WriteToFlashAfterBigCapLoading = @Features_WriteToFlashAfterBigCapLoading,\r\n" +
                "    Features_HandleSysLog = @Features_HandleSysLog,\r\n" +
                "    Features_SysLogLevel = @Features_SysLogLevel,\r\n" +
                "    Features_SupportCLIQGO = @Features_SupportCLIQGO,\r\n" +
                "    Features_ComponentAssembled = @Features_ComponentAssembled,\r\n" +
                "    Features_RemotePDOptionsType = @Features_RemotePDOptionsType,\r\n" +
                "    Features_HandleAlternativePDFCodes = @Features_HandleAlternativePDFCodes,\r\n" +
                "    Features_Quartz= @Features_Quartz,\r\n" +
                "    Features_ScheduleOverMidNight = @Features_ScheduleOverMidNight,\r\n" +
                "    Features_QtyTimeWindows = @Features_QtyTimeWindows,\r\n" +
                "    Features_HandleExpirationRights = @Features_HandleExpirationRights,\r\n" +
                "    Features_KeyHardTry = @Features_KeyHardTry,\r\n" +
                "    Features_GoodIndicationDelay = @Features_GoodIndicationDelay,\r\n" +
                "    Features_BadIndicationDelay = @Features_BadIndicationDelay,\r\n" +
                "    Features_MotorDriver = @Features_MotorDriver,\r\n" +
                "    Features_MotorDriverOptions = @Features_MotorDriverOptions,\r\n" +
                "    Features_MotorHardTry = @Features_MotorHardTry,\r\n" +
                "    Features_MotorDirection = @Features_MotorDirection,\r\n" +
                "    Features_LoadBigCapTo2_7v = @Features_LoadBigCapTo2_7v,\r\n" +
                "    Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions,\r\n" +
                "    Features_ElectricalClosing = @Features_ElectricalClosing,\r\n" +
                "    Features_LockSaunaSchedule = @Features_LockSaunaSchedule,\r\n" +
                "    Features_SequenceLock = @Features_SequenceLock,\r\n" +
                "    Features_DelayLockTime = @Features_DelayLockTime,\r\n" +
                "    Features_BatteryNoLoadIsDriven = @Features_BatteryNoLoadIsDriven,\r\n" +
                "    Features_BatteryDrivingLoad = @Features_BatteryDrivingLoad,\r\n" +
                "    Features_CircularNormalAuditTrail = @Features_CircularNormalAuditTrail,\r\n" +
                "    Features_SequenceLockKeyGroup = @Features_SequenceLockKeyGroup,\r\n" +
                "    Features_ShutdownTimeOut = @Features_ShutdownTimeOut,\r\n" +
                "    Features_AuditTrailUsePermited = @Features_AuditTrailUsePermited,\r\n" +
                "    Features_NATIndexActivated = @Features_NATIndexActivated,\r\n" +
                "    Features_AuditRepeatTime = @Features_AuditRepeatTime,\r\n" +
                "    Features_RecordingInAuditTrailActivated = @Features_RecordingInAuditTrailActivated,\r\n" +
                "    Features_BuzzerActivated = @Features_BuzzerActivated,\r\n" +
                "    Features_LEDOperationActivated = @Features_LEDOperationActivated,\r\n" +
                "    Features_AutomaticDSTAdjustment = @Features_AutomaticDSTAdjustment,\r\n" +
                "    Features_CloseEventRecordingInAuditTrail = @Features_CloseEventRecordingInAuditTrail,\r\n" +
                "    Features_SysLogTime = @Features_SysLogTime,\r\n" +
                "    AACompanyCode = @AACompanyCode,\r\n" +
                "    Features_VerboseNAT = @Features_VerboseNAT,\r\n" +
                "    Features_ExternalMemory = @Features_ExternalMemory,\r\n" +
                "    Features_ForCLIQConnectKeys = @Features_ForCLIQConnectKeys,\r\n" +
                "    Features_UseShortTimeSequenceLock = @Features_UseShortTimeSequenceLock,\r\n" +
                "    Features_RequireOnlineOpen = @Features_RequireOnlineOpen,\r\n" +
                "    Features_OnlineOpenOverrideCredentials = @Features_OnlineOpenOverrideCredentials,\r\n" +
                "    Features_KeyTimeResetAtEveryPOR = @Features_KeyTimeResetAtEveryPOR\r\n" +
                "\tWHERE (ID = @ID)\t\r\n" +
                "END;";
                // The UPDATE finds the row by WHERE ID = @ID and also assigns ID = @ID, which
                // leaves the ID unchanged. IDInstallation is not part of the filter and is
                // overwritten. RecordVersion and Guid are not in the SET list, so they keep their
                // stored values. When no row matches, zero rows are updated and no error is
                // raised. With NOCOUNT OFF, the row count is still returned to the caller. ALTER
                // PROCEDURE must open its batch, so the text is sent alone.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Blocks the caller until the command completes; a faulted task makes Wait throw,
                // which the catch maps to false.
                task.Wait();
                // The helper's bool becomes the result the updater sees for this step.
                return task.Result;
            }
            catch
            {
                // All exceptions collapse to false here, so a rejected ALTER and an unready
                // connection look the same to the caller.
                return false;
            }
        }
    }
}
