/*
 * Redefines the stored procedure that overwrites one row of dbo.ElectronicProducts with every
 * column value passed in as a parameter; the row is picked by installation and product ID. The
 * plugin exposes a cached identity, a fixed schema version and release day, and ApplyUpdate.
 * ApplyUpdate checks the connection, sends the ALTER PROCEDURE text as one command and reduces
 * success or any failure to a bool. Applied and AppliedDateTime are reached through the interface
 * but stored in the base class, so reads and writes through either type share the same state.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Optional;

namespace DBSchemaUpdater.Plugins._401_500
{
   public class Update00500 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// A zero value means the ID has not been computed yet; the ID getter fills it on first read.
      /// </summary>
      private Guid _Guid = default(Guid);
      /// <summary>
      /// Built from the DNS namespace constant and the full type name, for example
      /// DBSchemaUpdater.Plugins._401_500.Update00500, then kept in _Guid so GuidUtils.Create runs
      /// once per instance. Renaming the class or moving it to another namespace changes that input
      /// name.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return (_Guid);
         }
      }

      public override string Description => "Alter the [ElectronicProducts].[UpdateElectronicProduct] stored procedure";
      public override int SchemaVersion => 500;

      /// <summary>
      /// A zero value means the release day has not been set yet; the getter replaces it on first
      /// read.
      /// </summary>
      private DateTime _ReleaseDateTime = default(DateTime);
      /// <summary>
      /// Lazily returns a fixed calendar day at midnight, with DateTimeKind.Unspecified because the
      /// constructor is given no kind.
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2014, 11, 21);
            }
            return (_ReleaseDateTime);
         }
      }

      /// <summary>
      /// MemberwiseClone makes a shallow copy. The cached ID and release day are copied as values,
      /// while any reference-typed fields held by the base are shared by both objects.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() =>  (IDatabaseUpdatePlugin)this.MemberwiseClone();
     

      /// <summary>
      /// Returns false without running anything when the connection is not ready, and otherwise
      /// returns the command's result. ALTER PROCEDURE needs the procedure to exist already, so on
      /// a database without it the command fails and this method returns false.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return (false);
            }
            // string.Format is called with no arguments, so the text passes through unchanged only
            // while it holds no braces; an added brace would need doubling, or Format throws a
            // FormatException that the catch turns into false. The parameter list and the SET list
            // must stay in step, because each column is set from the parameter of the same name.
            // The key columns IDInstallation and ID are written back with the values they were
            // matched on, and a call whose keys match no row updates nothing.
            string upgradeQuery = string.Format(
               @"ALTER PROCEDURE [electronicProducts].[UpdateElectronicProduct] 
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
    Features_Wipe = @Features_Wipe,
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
END;");
            // ExecuteNonQuery hands back a task whose bool Result becomes this method's return
            // value.
            var task = DatabaseUtils.ExecuteNonQuery(
               connection,
               upgradeQuery
            );
            // Wait blocks until the command finishes; a fault inside the task surfaces here as an
            // AggregateException and ends in the catch.
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Every exception, whether from the readiness check, the SQL or the wait, collapses to
            // false, so callers learn only that the update did not apply, not why.
            return (false);
         }
      }

      #region IDatabaseUpdatePlugin interface stuff
      /// <summary>
      /// Explicit interface implementation that reads and writes the base class flag, so setting
      /// Applied through IDatabaseUpdatePlugin or through the base type changes the same value.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get
         {
            return (base.Applied);
         }
         set
         {
            base.Applied = value;
         }
      }

      /// <summary>
      /// Forwards to the base class in the same way as Applied.
      /// </summary>
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get
         {
            return (base.AppliedDateTime);
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }
      #endregion
   }
}
