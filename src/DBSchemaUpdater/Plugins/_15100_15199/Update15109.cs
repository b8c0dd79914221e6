/*
 * Alters the stored procedure that restores an electronic product row from backup, so it takes an
 * optional @Guid and writes it into the new row. When no Guid is passed, the procedure generates
 * one with newid(). The class pairs fixed metadata (ID, description, schema version, release date)
 * with a single ApplyUpdate call, which checks the connection, sends the ALTER PROCEDURE batch and
 * waits for it. Applied state belongs to the base class and is reached through the explicit
 * interface members. All failures reach the caller as false rather than as an exception.
 */
namespace DBSchemaUpdater.Plugins._15100_15199
{
   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities;

   using Utils.Misc;

   using IDbConnection = System.Object;
   using IDbTransaction = System.Object;
   using IDatabaseUpdatePlugin = Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin;

   public class Update15109 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Cache for ID; it stays Guid.Empty until the getter first runs.
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// Cache for ReleaseDateTime; it holds the default value until the first read.
      /// </summary>
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID comes from GuidUtils.Create over the DNS namespace and this type's full name,
            // here DBSchemaUpdater.Plugins._15100_15199.Update15109. It is computed once and
            // reused.
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return this._Guid;
         }
      }

      public override string Description => "Change the stored procedure [electronicProducts].[RestoreElectronicProductFromBackup] to allow setting the Guid";

      /// <summary>
      /// The version number this step reports; it matches the number in the class name.
      /// </summary>
      public override int SchemaVersion => 15109;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               // A fixed date; once set, the field is no longer the default value, so later reads
               // skip the assignment.
               this._ReleaseDateTime = new DateTime(2016, 10, 13);
            }

            return this._ReleaseDateTime;
         }
      }

      bool IDatabaseUpdatePlugin.Applied
      {
         // Explicit implementations forward to the base class, so setting Applied through the
         // interface changes base.Applied too.
         get => base.Applied;
         set => base.Applied = value;
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         // AppliedDateTime is stored the same way, in the base class.
         get => base.AppliedDateTime;
         set => base.AppliedDateTime = value;
      }

      /// <summary>
      /// Returns a field-by-field copy typed as the interface; the clone keeps the cached ID, the
      /// date and the current applied state.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// Takes the connection as a plain object, because IDbConnection is aliased to System.Object
      /// here.
      /// </summary>
      public override bool ApplyUpdate(IDbConnection connection)
      {
         // The try covers the readiness check as well as execution, so no exception escapes
         // ApplyUpdate.
         try
         {
            // If the connection is not ready for a command, the method returns false and executes
            // nothing.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Nearly every parameter has a default, so a restore call can pass only the fields it
            // has. Numeric and bit parameters default to 0 except @Active, which defaults to 1;
            // the four text parameters default to ''; and @CreationInfo_DateTime has a fixed early
            // value. @BrandingCode has no default and must always be passed. The INSERT columns
            // and the VALUES are paired by position, not by name. RecordVersion sits between
            // AACompanyCode and Features_DelayLockTime in both lists, unlike its place among the
            // parameters, so a new entry must land at the same index in each list.
            var sqlTodo = "ALTER PROCEDURE [electronicProducts].[RestoreElectronicProductFromBackup]\r\n   @IDInstallation int = 0,\r\n   @ID int = 0,\r\n   @IDDownloader int = 0,\r\n    @IDBootloader int = 0,\r\n    @IDFirmware int = 0,\r\n    @ASICType tinyint = 0,    \r\n   @ElectronicProductType tinyint = 0,\r\n    @Name nvarchar(50) = '', \r\n   @Number int = 0,\r\n    @Version int = 0,\r\n   @Notes nvarchar(max) = '',\r\n    @Deleted bit = 0,\r\n    @Active bit = 1,    \r\n    @Assigned bit = 0,\r\n    @CreationInfo_Mode tinyint = 0,\r\n    @CreationInfo_Username nvarchar(50) ='',\r\n    @CreationInfo_DateTime smalldatetime = '1900-01-01 00:00:00',\r\n   @BoardNumber int = 0,\r\n   @BoardVersion int = 0,\r\n   @BoardVersionChecked bit = 0,\r\n    @CLIQListSizes1 int = 0,\r\n    @CLIQListSizes2 int = 0,\r\n    @CLIQListSizes3 int = 0,\r\n    @CLIQListSizes4 int = 0,\r\n    @CLIQListSizes5 int = 0,\r\n    @CLIQListSizes6 int = 0,\r\n    @Features_HandleLogicalGroups bit = 0,\r\n    @Features_WriteToFlashAfterBigCapLoading bit = 0,\r\n    @Features_HandleSysLog bit = 0,\r\n    @Features_SysLogLevel int = 0,\r\n    @Features_SupportCLIQGO bit = 0,\r\n    @Features_ComponentAssembled int = 0,\r\n    @Features_RemotePDOptionsType tinyint = 0,\r\n    @Features_HandleAlternativePDFCodes bit = 0,\r\n    @Features_Quartz bit = 0,\r\n    @Features_ScheduleOverMidNight bit = 0,\r\n    @Features_QtyTimeWindows int = 0,\r\n    @Features_HandleExpirationRights bit = 0,\r\n    @Features_KeyHardTry smallint = 0,\r\n    @Features_GoodIndicationDelay int = 0,\r\n    @Features_BadIndicationDelay int = 0,\r\n    @Features_MotorDriver smallint = 0,\r\n    @Features_MotorDriverOptions char(32) = '',\r\n    @Features_MotorHardTry smallint = 0,\r\n    @Features_MotorDirection tinyint = 0,\r\n    @Features_LoadBigCapTo2_7v bit = 0,\r\n    @Features_SupportDelayLockOptions bit = 0,\r\n    @Features_ElectricalClosing bit = 0,\r\n    @Features_LockSaunaSchedule bit = 0,\r\n    @Features_SequenceLock bit = 0,\r\n    @Features_BatteryNoLoadIsDriven int = 0,\r\n    @Features_BatteryDrivingLoad int = 0,\r\n    @Features_CircularNormalAuditTrail bit = 0,\r\n    @Features_SequenceLockKeyGroup bit = 0,\r\n    @Features_ShutdownTimeOut int = 0,\r\n    @Features_AuditTrailUsePermited bit = 0,\r\n    @Features_NATIndexActivated bit = 0,\r\n    @Features_AuditRepeatTime int = 0,\r\n    @Features_RecordingInAuditTrailActivated bit = 0,\r\n    @Features_BuzzerActivated bit = 0,\r\n    @Features_LEDOperationActivated bit = 0,\r\n    @Features_AutomaticDSTAdjustment bit = 0,\r\n    @Features_CloseEventRecordingInAuditTrail bit = 0,\r\n    @Features_SysLogTime int = 0,\r\n    @AACompanyCode tinyint = 0,\r\n    @Features_DelayLockTime int = 0,\r\n    @Features_VerboseNAT bit = 0,\r\n    @Features_ExternalMemory TinyInt = 0,\r\n    @BrandingCode int,\r\n    @RecordVersion int = 0,\r\n    @Guid uniqueidentifier = null\r\n\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT OFF;\r\n\r\n    DECLARE @MyGUID uniqueidentifier\r\n   SET @MyGUID = newid()\r\n   IF (@GUID IS NULL)\r\n      SET @GUID =  @MyGUID\r\n\r\n    INSERT INTO ElectronicProducts (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, \r\n                                    Assigned, CreationInfo_Mode, CreationInfo_Username,\r\n                                    CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, \r\n                                    CLIQListSizes5, CLIQListSizes6, Features_HandleLogicalGroups,\r\n                                    Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, \r\n                                    Features_RemotePDOptionsType,\r\n                                    Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_HandleExpirationRights, \r\n                                    Features_KeyHardTry,\r\n                                    Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, \r\n                                    Features_MotorDirection, Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,\r\n                                    Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,\r\n                                    Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, \r\n                                    Features_NATIndexActivated,\r\n                                    Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, \r\n                                    Features_AutomaticDSTAdjustment, Features_CloseEventRecordingInAuditTrail,\r\n                                    Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime, Features_VerboseNAT, Features_ExternalMemory,BrandingCode, Guid)\r\n                           VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, \r\n                                    @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,\r\n                                    @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, \r\n                                    @CLIQListSizes5, @CLIQListSizes6, @Features_HandleLogicalGroups,\r\n                                    @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled,\r\n                                    @Features_RemotePDOptionsType,\r\n                                    @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, \r\n                                    @Features_KeyHardTry,\r\n                                    @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, \r\n                                    @Features_MotorDirection, @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,\r\n                                    @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,\r\n                                    @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, \r\n                                    @Features_NATIndexActivated,\r\n                                    @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, \r\n                                    @Features_AutomaticDSTAdjustment, @Features_CloseEventRecordingInAuditTrail,\r\n                                    @Features_SysLogTime,@AACompanyCode,@RecordVersion, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory,@BrandingCode, @Guid)\r\nEND;;";

            // ExecuteNonQuery returns a task whose bool result becomes this method's return value.
            var task = DatabaseUtils.ExecuteNonQuery(connection, sqlTodo);
            // The blocking wait keeps ApplyUpdate synchronous for its caller; if the batch fails
            // with an exception, Wait throws and the catch below returns false.
            task.Wait();
            // Read only after Wait, so the task has already completed.
            return task.Result;
         }
         catch
         {
            // The connection parameter is a plain object, so anything can be passed in; whatever
            // the helpers throw for it ends here as false.
            return false;
         }
      }
   }
}
