/*
 * Adds schema step 15094, which creates a stored procedure that inserts one ElectronicProducts
 * row, with every value taken from parameters. The row carries its downloader, bootloader and
 * firmware references, board data, six list sizes and a long set of Features_ settings. The
 * identity and release date come from getters that compute a value once and keep it in a backing
 * field, and Clone copies those fields along with the object. ApplyUpdate checks the connection
 * first, then runs the CREATE PROCEDURE text synchronously through DatabaseUtils and returns its
 * bool result, mapping any exception to false.
 */
namespace DBSchemaUpdater.Plugins._15001_15099
{
    using System;

    using DBSchemaUpdater.Utils;
    using DBSchemaUpdater.Utils.Misc;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// The update 15094.
    /// </summary>
    public class Update15094 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The _guid.
        /// </summary>
        private Guid _Guid;

        /// <summary>
        /// The _release date time.
        /// </summary>
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Gets the unique plugin ID, which contains the information about the release
        /// </summary>
        public override Guid ID
        {
            get
            {
                // A field still holding the empty Guid counts as not computed. The value is built
                // on the first read from the DNS namespace and this class's full type name, then
                // reused from the field.
                if (this._Guid == default(Guid))
                {
                    // Create is called only here, so it runs once per instance as long as it
                    // returns a non-empty Guid.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description
        {
            get
            {
                // The text ends with a space and names the same schema and procedure as CmdText.
                // They are separate literals and must be changed together.
                return @"CREATE STORE PROCEDURE [electronicProducts].[RestoreElectronicProductFromBackup] ";
            }
        }

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // The step's version number, matching the number in the class name.
                return 15094;
            }
        }

        /// <summary>
        /// Gets the release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    // Set only while the field still holds default(DateTime), so later reads
                    // return the stored value.
                    this._ReleaseDateTime = new DateTime(2016, 10, 11);
                }

                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// Makes a copy of the plugin
        /// </summary>
        /// <returns>
        /// The clone.
        /// </returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy. The new plugin gets the same cached Guid and release date,
            // or the unset defaults if they were never read.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Applies the schema update.
        /// </summary>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returning here means no SQL ran at all, which the caller sees the same way as a
                // failed create.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Unlike the other restore procedures, nearly every parameter here has a default.
                // Numbers and flags default to zero and Name, Notes and CreationInfo_Username to
                // the empty string. CreationInfo_DateTime defaults to the lowest smalldatetime
                // value and Active to 1, so an omitted Active inserts an active row. BrandingCode
                // and Guid have no default and must always be passed. The char(32)
                // MotorDriverOptions default is stored padded to 32 spaces. The column list moves
                // RecordVersion ahead of Features_DelayLockTime and VALUES matches it, so a new
                // column goes into both lists at the same position.
                const string CmdText = @"CREATE PROCEDURE [electronicProducts].[RestoreElectronicProductFromBackup]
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
    @BrandingCode int,
    @RecordVersion int = 0,
    @Guid uniqueidentifier

AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO ElectronicProducts (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, Assigned, 
                                    CreationInfo_Mode, CreationInfo_Username,
                                    CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, 
                                    CLIQListSizes5, CLIQListSizes6, Features_HandleLogicalGroups,
                                    Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, 
                                    Features_ComponentAssembled, Features_RemotePDOptionsType,
                                    Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_HandleExpirationRights, 
                                    Features_KeyHardTry,
                                    Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, 
                                    Features_MotorDirection, Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,
                                    Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,
                                    Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, 
                                    Features_NATIndexActivated,
                                    Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, 
                                    Features_AutomaticDSTAdjustment, Features_CloseEventRecordingInAuditTrail,
                                    Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime, Features_VerboseNAT, Features_ExternalMemory,BrandingCode, Guid)
                           VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, 
                                    @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,
                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, 
                                    @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,
                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, 
                                    @Features_RemotePDOptionsType,
                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights,
                                    @Features_KeyHardTry,
                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, 
                                    @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, 
                                    @Features_NATIndexActivated,
                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, 
                                    @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,
                                    @Features_SysLogTime,@AACompanyCode,@RecordVersion, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory,@BrandingCode, @Guid)
END;";


                var task = DatabaseUtils.ExecuteNonQuery(connection, CmdText);
                // Wait blocks until the command completes. If the task faults, the exception is
                // raised here wrapped in an AggregateException and handled by the catch.
                task.Wait();

                // Result is read only after Wait, so it does not block again. The bool it holds is
                // what DatabaseUtils reported for the command.
                return task.Result;
            }
            catch
            {
                // No exception escapes. Connection, SQL and task failures all become false, and
                // their messages are discarded.
                return false;
            }
        }
    }
}
