/*
 * Replaces the stored procedure electronicProducts.RestoreElectronicProductFromBackup so that the
 * row it inserts into ElectronicProducts also carries Features_KeyTimeResetAtEveryPOR, taken from
 * a new last parameter that defaults to 0. The class has the same shape as the other update steps
 * here. ID and ReleaseDateTime are lazily cached, Clone makes a shallow copy, and ApplyUpdate
 * checks the connection, runs one ALTER PROCEDURE batch synchronously and turns any failure or
 * exception into false.
 */
using System;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25065 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the computed ID; Guid.Empty marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Holds the release date; DateTime.MinValue marks it as not yet assigned.
        /// </summary>
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Computed from GuidUtils.DnsNamespace and the runtime type's full name, so this
                // step's input differs from its neighbours' only by the class name Update25065.
                if(_Guid == Guid.Empty)
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "ALTER PROCEDURE [electronicProducts].[RestoreElectronicProductFromBackup] To Add Features_KeyTimeResetAtEveryPOR";
        public override int SchemaVersion => 25065;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned once on the first read; later reads return the cached value.
                if (_ReleaseDateTime == DateTime.MinValue)
                    _ReleaseDateTime = new DateTime(2017, 3, 17);
                return _ReleaseDateTime;
            }
        }
        /// <summary>
        /// Hides the base Clone through new, so only calls bound to this declaration reach it; a
        /// DatabaseUpdatePluginBase-typed call runs the base method.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy; the cached Guid and DateTime are value types and are copied as they
            // stand.
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Without a ready connection the step reports failure and never sends the ALTER.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // In the procedure, every parameter except @BrandingCode has a default, so a call
                // must pass @BrandingCode, while a call that omits
                // @Features_KeyTimeResetAtEveryPOR stores 0 in the new column. Most flags default
                // to 0, but @Active defaults to 1. @MyGUID is generated with newid() on each call
                // yet used only when @Guid is null, so a backed-up Guid is kept and a missing one
                // gets a fresh value.
                string sqlSentence = "ALTER PROCEDURE [electronicProducts].[RestoreElectronicProductFromBackup]\r\n" +
                "   @IDInstallation int = 0,\r\n" +
                "\t@ID int = 0,\r\n" +
                "\t@IDDownloader int = 0,\r\n" +
                "    @IDBootloader int = 0,\r\n" +
                "    @IDFirmware int = 0,\r\n" +
                "    @ASICType tinyint = 0,    \r\n" +
                "\t@ElectronicProductType tinyint = 0,\r\n" +
                "    @Name nvarchar(50) = '', \r\n" +
                "\t@Number int = 0,\r\n" +
                "    @Version int = 0,\r\n" +
                "\t@Notes nvarchar(max) = '',\r\n"+
                "    @Deleted bit = 0,\r\n" +
                "    @Active bit = 1,    \r\n" +
                "    @Assigned bit = 0,\r\n" +
                "    @CreationInfo_Mode tinyint = 0,\r\n" +
                "    @CreationInfo_Username nvarchar(50) ='',\r\n" +
                "    @CreationInfo_DateTime smalldatetime = '1900-01-01 00:00:00',\r\n" +
                "\t@BoardNumber int = 0,\r\n" +
                "\t@BoardVersion int = 0,\r\n" +
                "\t@BoardVersionChecked bit = 0,\r\n" +
                "    @CLIQListSizes1 int = 0,\r\n" +
                "    @CLIQListSizes2 int = 0,\r\n" +
                "    @CLIQListSizes3 int = 0,\r\n" +
                "    @CLIQListSizes4 int = 0,\r\n" +
                "    @CLIQListSizes5 int = 0,\r\n" +
                "    @CLIQListSizes6 int = 0,\r\n" +
                "    @Features_HandleLogicalGroups bit = 0,\r\n" +
                "    @Features_WriteToFlashAfterBigCapLoading bit = 0,\r\n" +
                "    @Features_HandleSysLog bit = 0,\r\n" +
                "    @Features_SysLogLevel int = 0,\r\n" +
                "    @Features_SupportCLIQGO bit = 0,\r\n" +
                "    @Features_ComponentAssembled int = 0,\r\n" +
                "    @Features_RemotePDOptionsType tinyint = 0,\r\n" +
                "    @Features_HandleAlternativePDFCodes bit = 0,\r\n" +
                "    @Features_Quartz bit = 0,\r\n" +
                "    @Features_ScheduleOverMidNight bit = 0,\r\n" +
                "    @Features_QtyTimeWindows int = 0,\r\n" +
                "    @Features_HandleExpirationRights bit = 0,\r\n" +
                "    @Features_KeyHardTry smallint = 0,\r\n" +
                "    @Features_GoodIndicationDelay int = 0,\r\n" +
                "    @Features_BadIndicationDelay int = 0,\r\n" +
                "    @Features_MotorDriver smallint = 0,\r\n" +
                "    @Features_MotorDriverOptions char(32) = '',\r\n" +
                "    @Features_MotorHardTry smallint = 0,\r\n" +
                "    @Features_MotorDirection tinyint = 0,\r\n" +
                "    @Features_LoadBigCapTo2_7v bit = 0,\r\n" +
                "    @Features_SupportDelayLockOptions bit = 0,\r\n" +
                "    @Features_ElectricalClosing bit = 0,\r\n" +
                "    @Features_LockSaunaSchedule bit = 0,\r\n" +
                "    @Features_SequenceLock bit = 0,\r\n" +
                "    @Features_BatteryNoLoadIsDriven int = 0,\r\n" +
                "    @Features_BatteryDrivingLoad int = 0,\r\n" +
                "    @Features_CircularNormalAuditTrail bit = 0,\r\n" +
                "    @Features_SequenceLockKeyGroup bit = 0,\r\n" +
                "    @Features_ShutdownTimeOut int = 0,\r\n" +
                "    @Features_AuditTrailUsePermited bit = 0,\r\n" +
                "    @Features_NATIndexActivated bit = 0,\r\n" +
                "    @Features_AuditRepeatTime int = 0,\r\n" +
                "    @Features_RecordingInAuditTrailActivated bit = 0,\r\n" +
                "    @Features_BuzzerActivated bit = 0,\r\n" +
                "    @Features_LEDOperationActivated bit = 0,\r\n" +
                "    @Features_AutomaticDSTAdjustment bit = 0,\r\n" +
                "    @Features_CloseEventRecordingInAuditTrail bit = 0,\r\n" +
                "    @Features_SysLogTime int = 0,\r\n" +
                "    @AACompanyCode tinyint = 0,\r\n" +
                "    @Features_DelayLockTime int = 0,\r\n" +
                "    @Features_VerboseNAT bit = 0,\r\n" +
                "    @Features_ExternalMemory TinyInt = 0,\r\n" +
                "    @BrandingCode int,\r\n" +
                "    @RecordVersion int = 0,\r\n" +
                "    @Guid uniqueidentifier = null,\r\n" +
                "\t@Features_ForCLIQConnectKeys bit = 0,\r\n" +
                "    @Features_UseShortTimeSequenceLock bit = 0,\r\n" +
                "    @Features_RequireOnlineOpen bit = 0,\r\n" +
                "    @Features_OnlineOpenOverrideCredentials bit = 0,\r\n"+ 
                "    @Features_KeyTimeResetAtEveryPOR bit = 0\r\n\r\n" +
                "AS     \r\n" +
                "BEGIN\r\n" +
                "    SET NOCOUNT OFF;\r\n" +
                "\r\n" +
                "    DECLARE @MyGUID uniqueidentifier\r\n" +
                "\tSET @MyGUID = newid()\r\n" +
                "\tIF (@GUID IS NULL)\r\n" +
                "\t\tSET @GUID =  @MyGUID\r\n" +
                "\r\n" +
                "    INSERT INTO ElectronicProducts (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username,\r\n" +
                "                                    CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, Features_HandleLogicalGroups,\r\n" +
                "                                    Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, Features_RemotePDOptionsType,\r\n" +
                "                                    Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_HandleExpirationRights, Features_KeyHardTry,\r\n" +
                "                                    Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,\r\n" +
                "                                    Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,\r\n" +
                "                                    Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, Features_NATIndexActivated,\r\n" +
                "                                    Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, Features_AutomaticDSTAdjustment, Features_CloseEventRecordingInAuditTrail,\r\n" +
                "                                    Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime, Features_VerboseNAT, Features_ExternalMemory,BrandingCode, Guid,\r\n" +
                "\t\t\t\t\t\t\t\t\tFeatures_ForCLIQConnectKeys, Features_UseShortTimeSequenceLock, Features_RequireOnlineOpen, Features_OnlineOpenOverrideCredentials, Features_KeyTimeResetAtEveryPOR)\r\n" +
                "                           VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,\r\n" +
                "                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,\r\n" +
                "                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,\r\n" +
                "                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,\r\n" +
                "                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,\r\n" +
                "                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,\r\n" +
                "                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,\r\n" +
                "                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,\r\n" +
                "                                    @Features_SysLogTime,@AACompanyCode,@RecordVersion, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory,@BrandingCode, @Guid, \r\n"+
                "\t\t\t\t\t\t\t\t\t@Features_ForCLIQConnectKeys, @Features_UseShortTimeSequenceLock, @Features_RequireOnlineOpen, @Features_OnlineOpenOverrideCredentials, @Features_KeyTimeResetAtEveryPOR)\r\n" +
                "END;";
                // The INSERT matches its column list to its VALUES list by position, and the new
                // column and parameter sit last in both. Any added column must go into the same
                // position in both lists, or values land in the wrong columns. The row keeps the
                // supplied ID and RecordVersion instead of generating or incrementing them. ALTER
                // PROCEDURE requires the procedure to exist and must begin its batch, so the whole
                // text runs as a single command.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Blocks until the command finishes; if the task faults, Wait throws and the catch
                // returns false.
                task.Wait();
                // Passes the helper's success flag back unchanged as the plugin's result.
                return task.Result;
            }
            catch
            {
                // Swallows every exception and reports only false, so the cause of a failed ALTER
                // is not passed on to the caller.
                return false;
            }
        }
    }
}
