/*
 * Defines schema step 357, whose ApplyUpdate rewrites electronicProducts.UpdateElectronicProduct.
 * The new body sets the full list of dbo.ElectronicProducts columns, including the CLIQListSizes
 * and Features_ settings, for one row chosen by installation and ID. Four properties give the step
 * its identity; two of them compute their value on first read and cache it in the private fields.
 * ApplyUpdate checks the connection, sends a single ALTER batch, waits for it and returns the
 * task's boolean, and any exception becomes false. Applied state lives on DatabaseUpdatePluginBase
 * and is reached through explicit interface properties.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._301_400
{
    /// <summary>
    /// Implements IDatabaseUpdatePlugin on top of DatabaseUpdatePluginBase. The base declares the
    /// identity members overridden here and holds the applied flag and time. This class adds Clone
    /// and the interface forwarding.
    /// </summary>
    public class Update00357 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        //field
        Guid _Guid;
        //field
        DateTime _ReleaseDateTime;

        //constructor
        public Update00357()
        {
        }

        /// <summary>
        /// Each read on one instance returns the same Guid once the first read has filled the
        /// cache.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // Guid.Empty doubles as the not-yet-computed marker, so the first read fills _Guid
                // and later reads return it unchanged. The input is the DNS namespace constant and
                // the type's full name.
                if (this._Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        /// <summary>
        /// A fixed text; ApplyUpdate does not read it.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Add some fields to the [ElectronicProducts].[UpdateElectronicProduct] stored procedure";
            }
        }

        /// <summary>
        /// Returned as a constant with no caching, unlike ID and ReleaseDateTime.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 357;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the field as unset, so the fixed release date is built
                // on first read and stored. A clone made after that copies the stored value.
                if (this._ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 10, 16);
                }

                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// The cast from MemberwiseClone's object result always succeeds because this class
        /// implements IDatabaseUpdatePlugin. The copy is shallow.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns true only when the connection passes the readiness check and the execution task
        /// reports true. An unready connection, a false task result or any exception all give
        /// false.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            // The try covers the readiness check as well as the execution, so a throw from either
            // turns into false.
            try
            {
                // Nothing is sent on an unready connection, so the stored procedure keeps its
                // current body.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

               // No parameter has a default, so any call to the altered procedure must pass all of
               // them or SQL Server rejects the call. The SET list also writes IDInstallation and
               // ID from the same parameters the WHERE clause matches, so those two columns keep
               // their values. Parameter types narrow the stored values. Tinyint parameters such
               // as @ASICType hold 0 to 255, and bit parameters store any nonzero value as 1. The
               // char(50) @Name is space padded to 50. The smalldatetime @CreationInfo_DateTime is
               // rounded to the minute, so 10:15:40 becomes 10:16.
               const string SQLCommand =
                    "ALTER PROCEDURE [electronicProducts].[UpdateElectronicProduct] \r\n" + 
                    "   @IDInstallation int,\r\n" +
                    "   @ID int,\r\n" + 
                    "   @IDDownloader int,\r\n" + 
                    "    @IDBootloader int,\r\n" + 
                    "    @IDFirmware int,\r\n" + 
                    "    @ASICType tinyint,    \r\n" + 
                    "   @ElectronicProductType tinyint,\r\n" + 
                    "    @Name char(50), \r\n" + 
                    "   @Number int,\r\n" + 
                    "    @Version int,\r\n" + 
                    "   @Notes text,\r\n" + 
                    "    @Deleted bit,\r\n" + 
                    "    @Active bit,    \r\n" + 
                    "    @Assigned bit,\r\n" + 
                    "    @CreationInfo_Mode tinyint,\r\n" + 
                    "    @CreationInfo_Username char(50),\r\n" + 
                    "    @CreationInfo_DateTime smalldatetime,\r\n" + 
                    "   @BoardNumber int,\r\n" + 
                    "   @BoardVersion int,\r\n" + 
                    "   @BoardVersionChecked bit,\r\n" + 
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
                    "    @Features_SysLogExpirationTime int,\r\n" + 
                    "    @Features_SupportCLIQGO bit,\r\n" + 
                    "    @Features_ComponentAssembled int,\r\n" + 
                    "    @Features_RemotePDOptionsType tinyint,\r\n" + 
                    "    @Features_HandleAlternativePDFCodes bit,\r\n" + 
                    "    @Features_Quartz bit,\r\n" + 
                    "    @Features_ScheduleOverMidNight bit,\r\n" + 
                    "    @Features_QtyTimeWindows int,\r\n" + 
                    "    @Features_Wipe bit,\r\n" + 
                    "    @Features_HandleExpirationRights bit,\r\n" + 
                    "    @Features_KeyHardTry smallint,\r\n" + 
                    "    @Features_GoodIndicationDelay int,\r\n" + 
                    "    @Features_BadIndicationDelay int,\r\n" + 
                    "    @Features_MotorDriver smallint,\r\n" + 
                    "    @Features_MotorDriverOptions text,\r\n" + 
                    "    @Features_MotorHardTry smallint,\r\n" + 
                    "    @Features_MotorDirection tinyint,\r\n" + 
                    "    @Features_LoadBigCapTo2_7v bit,\r\n" + 
                    "    @Features_SupportDelayLockOptions bit,\r\n" + 
                    "    @Features_ElectricalClosing bit,\r\n" + 
                    "    @Features_LockSaunaSchedule bit,\r\n" + 
                    "    @Features_SequenceLock bit,\r\n" + 
                    "    @Features_SequenceLockTimeOut int,\r\n" + 
                    "    @Features_BatteryNoLoadIsDriven int,\r\n" + 
                    "    @Features_BatteryDrivingLoad int,\r\n" + 
                    "    @Features_CircularNormalAuditTrail bit,\r\n" + 
                    "    @Features_LOALExtensionsActivated bit,\r\n" + 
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
                    "    @Features_SysLogTime int\r\n" + 
                    "AS\r\n" + 
                    "BEGIN\r\n" + 
                    "   SET NOCOUNT ON;\r\n" + 
                    "   UPDATE dbo.ElectronicProducts SET \r\n" + 
                    "    IDInstallation = @IDInstallation,\r\n" + 
                    "   ID = @ID,\r\n" + 
                    "   IDDownloader = @IDDownloader,\r\n" + 
                    "    IDBootloader = @IDBootloader,\r\n" + 
                    "    IDFirmware = @IDFirmware,\r\n" + 
                    "    ASICType = @ASICType,    \r\n" + 
                    "   ElectronicProductType = @ElectronicProductType,\r\n" + 
                    "    Name = @Name, \r\n" + 
                    "   Number = @Number,\r\n" + 
                    "    Version = @Version,\r\n" + 
                    "   Notes = @Notes,\r\n" + 
                    "    Deleted = @Deleted,\r\n" + 
                    "    Active = @Active,    \r\n" + 
                    "    Assigned = @Assigned,\r\n" + 
                    "    CreationInfo_Mode = @CreationInfo_Mode,\r\n" + 
                    "    CreationInfo_Username = @CreationInfo_Username,\r\n" + 
                    "    CreationInfo_DateTime = @CreationInfo_DateTime,\r\n" + 
                    "   BoardNumber = @BoardNumber,\r\n" + 
                    "   BoardVersion = @BoardVersion,\r\n" + 
                    "   BoardVersionChecked = @BoardVersionChecked,\r\n" + 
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
                    "    Features_SysLogExpirationTime = @Features_SysLogExpirationTime,\r\n" + 
                    "    Features_SupportCLIQGO = @Features_SupportCLIQGO,\r\n" + 
                    "    Features_ComponentAssembled = @Features_ComponentAssembled,\r\n" + 
                    "    Features_RemotePDOptionsType = @Features_RemotePDOptionsType,\r\n" + 
                    "    Features_HandleAlternativePDFCodes = @Features_HandleAlternativePDFCodes,\r\n" + 
                    "    Features_Quartz= @Features_Quartz,\r\n" + 
                    "    Features_ScheduleOverMidNight = @Features_ScheduleOverMidNight,\r\n" + 
                    "    Features_QtyTimeWindows = @Features_QtyTimeWindows,\r\n" + 
                    "    Features_Wipe = @Features_Wipe,\r\n" + 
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
                    "    Features_SequenceLockTimeOut = @Features_SequenceLockTimeOut,\r\n" + 
                    "    Features_BatteryNoLoadIsDriven = @Features_BatteryNoLoadIsDriven,\r\n" + 
                    "    Features_BatteryDrivingLoad = @Features_BatteryDrivingLoad,\r\n" + 
                    "    Features_CircularNormalAuditTrail = @Features_CircularNormalAuditTrail,\r\n" + 
                    "    Features_LOALExtensionsActivated = @Features_LOALExtensionsActivated,\r\n" + 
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
                    "    Features_SysLogTime = @Features_SysLogTime\r\n" +
                    "\r\n" +
                    " WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\n" + 
                    "END;";

                // ALTER PROCEDURE needs the procedure to exist already; if it does not, the server
                // rejects the batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Wait blocks the calling thread until the command finishes. An exception inside
                // the task is rethrown here, wrapped in an AggregateException, and lands in the
                // catch.
                task.Wait();

                // Result is already available after Wait, so reading it does not block again.
                return task.Result;
            }
            catch
            {
                // All exceptions, whether from the readiness check or from the execution, are
                // reported as false with no detail kept.
                return false;
            }
        }

        /// <summary>
        /// As an explicit interface implementation, this is only visible through an
        /// IDatabaseUpdatePlugin reference. It reads and writes the base class's Applied rather
        /// than a field of this class.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }

            set
            {
                base.Applied = value;
            }
        }
        
        /// <summary>
        /// Forwards the time value to the base class in the same way as Applied.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }
    }
}
