/*
 * Rewrites the stored procedure [electronicProducts].[CreateElectronicProduct] so that new product
 * rows can carry the Features_VerboseNAT and Features_ExternalMemory values. The plugin exposes
 * its identity through lazily filled properties (ID, ReleaseDateTime) and fixed ones (Description,
 * SchemaVersion). ApplyUpdate checks the connection, sends one ALTER PROCEDURE batch through
 * DatabaseUtils.ExecuteNonQuery and blocks until it completes. The outcome reaches the caller only
 * as a bool, with no error detail.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   /// <summary>
   /// Class that implements the IDatabaseUpdatePlugin interface to alter the stored procedure [electronicProducts].[CreateElectronicProduct].
   /// </summary>
   public class Update11093 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// GUID to uniquely identify the update.
      /// </summary>
      private Guid _Guid;
      
      /// <summary>
      /// Date of the release when this update was performed.
      /// </summary>
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Gets the GUID to uniquely identify the update.
      /// </summary>
      /// <value>The Guid of the update.</value>
      public override Guid ID
      {
         // The GUID is built on first read and then cached in _Guid, with default(Guid) serving as
         // the "not yet computed" marker.
         get
         {
            // The input is the full type name, so moving this class to another namespace or
            // renaming it gives a different ID for the same update.
            if (this._Guid == default(Guid))
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            // Later reads return the cached value without calling GuidUtils again.
            return this._Guid;
         }
      }

      /// <summary>
      /// Gets the description of what is updating.
      /// </summary>
      /// <value>The description of the update.</value>
      public override string Description
      {
         // Descriptive text only; the SQL that actually runs is the string built in ApplyUpdate.
         get { return @"Alter the store procedure [electronicProducts].[CreateElectronicProduct] to add the Verbose NAT and the ExternalMemory parameters"; }
      }

      /// <summary>
      /// Gets the number of this Database Schema Version.
      /// </summary>
      /// <value>The Schema Version.</value>
      public override int SchemaVersion
      {
         // The same number appears in the class name, and it sits inside the 10901–11000 range
         // named by the namespace.
         get { return 11093; }
      }

      /// <summary>
      /// Gets the date of the release when this update was performed.
      /// </summary>
      /// <value>Release date and time.</value>
      public override DateTime ReleaseDateTime
      {
         // Filled on first read and cached in _ReleaseDateTime, with default(DateTime) as the
         // unset marker, in the same way as ID.
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2016, 7, 20);
            return this._ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone copies the cached Guid and DateTime fields by value, so a clone made after
      /// the first read keeps the values already computed.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// Apply the Database update.
      /// </summary>
      /// <param name="connection">Database connection.</param>
      /// <returns><c>true</c> if the update is successful; otherwise, <c>false</c>.</returns>
      public override bool ApplyUpdate(object connection)
      {
         // Every exception, including one raised by the connection check, the SQL execution or the
         // wait, is turned into a false return.
         try
         {
            // If the connection is not ready, the method returns false without sending any SQL.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // ALTER replaces the whole procedure body, so this text must list every parameter and
            // column, not just the two new ones. The INSERT columns Features_VerboseNAT and
            // Features_ExternalMemory must already exist; Update11091 and Update11092 add them.
            // Because VALUES is matched to the column list by position, the two lists must stay
            // aligned. For example, RecordVersion sits between AACompanyCode and
            // Features_DelayLockTime in the column list, and the literal 1 sits at the same
            // position in VALUES, so each new row starts at version 1. Every parameter has a
            // default, so callers that omit the new ones get 0, which matches the columns'
            // DEFAULT(0).
            var sql = @"ALTER PROCEDURE [electronicProducts].[CreateElectronicProduct] 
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
    @Features_ExternalMemory TinyInt = 0

AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO ElectronicProducts (IDInstallation, ID, IDDownloader, IDBootloader, IDFirmware, ASICType, ElectronicProductType, Name,  Number, Version, Notes, Deleted, Active, 
            Assigned, CreationInfo_Mode, CreationInfo_Username,
            CreationInfo_DateTime, BoardNumber, BoardVersion, BoardVersionChecked, CLIQListSizes1, CLIQListSizes2, CLIQListSizes3, CLIQListSizes4, CLIQListSizes5, CLIQListSizes6, 
            Features_HandleLogicalGroups,
            Features_WriteToFlashAfterBigCapLoading, Features_HandleSysLog, Features_SysLogLevel, Features_SupportCLIQGO, Features_ComponentAssembled, Features_RemotePDOptionsType,
            Features_HandleAlternativePDFCodes, Features_Quartz, Features_ScheduleOverMidNight, Features_QtyTimeWindows, Features_HandleExpirationRights, Features_KeyHardTry,
            Features_GoodIndicationDelay, Features_BadIndicationDelay, Features_MotorDriver, Features_MotorDriverOptions, Features_MotorHardTry, Features_MotorDirection, 
            Features_LoadBigCapTo2_7v, Features_SupportDelayLockOptions,
            Features_ElectricalClosing, Features_LockSaunaSchedule, Features_SequenceLock, Features_BatteryNoLoadIsDriven, Features_BatteryDrivingLoad,
            Features_CircularNormalAuditTrail, Features_SequenceLockKeyGroup, Features_ShutdownTimeOut, Features_AuditTrailUsePermited, Features_NATIndexActivated,
            Features_AuditRepeatTime, Features_RecordingInAuditTrailActivated, Features_BuzzerActivated, Features_LEDOperationActivated, Features_AutomaticDSTAdjustment, 
            Features_CloseEventRecordingInAuditTrail,
            Features_SysLogTime,AACompanyCode,RecordVersion, Features_DelayLockTime, Features_VerboseNAT, Features_ExternalMemory)
     VALUES (@IDInstallation, @ID, @IDDownloader, @IDBootloader, @IDFirmware, @ASICType, @ElectronicProductType, @Name,  @Number, @Version, @Notes, @Deleted, @Active, @Assigned,
            @CreationInfo_Mode, @CreationInfo_Username,
            @CreationInfo_DateTime, @BoardNumber, @BoardVersion, @BoardVersionChecked, @CLIQListSizes1, @CLIQListSizes2, @CLIQListSizes3, @CLIQListSizes4, @CLIQListSizes5, 
            @CLIQListSizes6, @Features_HandleLogicalGroups,
            @Features_WriteToFlashAfterBigCapLoading, @Features_HandleSysLog, @Features_SysLogLevel, @Features_SupportCLIQGO, @Features_ComponentAssembled, @Features_RemotePDOptionsType,
            @Features_HandleAlternativePDFCodes, @Features_Quartz, @Features_ScheduleOverMidNight, @Features_QtyTimeWindows, @Features_HandleExpirationRights, @Features_KeyHardTry,
            @Features_GoodIndicationDelay, @Features_BadIndicationDelay, @Features_MotorDriver, @Features_MotorDriverOptions, @Features_MotorHardTry, @Features_MotorDirection, 
            @Features_LoadBigCapTo2_7v, @Features_SupportDelayLockOptions,
            @Features_ElectricalClosing, @Features_LockSaunaSchedule, @Features_SequenceLock, @Features_BatteryNoLoadIsDriven, @Features_BatteryDrivingLoad,
            @Features_CircularNormalAuditTrail, @Features_SequenceLockKeyGroup, @Features_ShutdownTimeOut, @Features_AuditTrailUsePermited, @Features_NATIndexActivated,
            @Features_AuditRepeatTime, @Features_RecordingInAuditTrailActivated, @Features_BuzzerActivated, @Features_LEDOperationActivated, @Features_AutomaticDSTAdjustment,
            @Features_CloseEventRecordingInAuditTrail,
            @Features_SysLogTime,@AACompanyCode,1, @Features_DelayLockTime, @Features_VerboseNAT, @Features_ExternalMemory)
END;";
            // The whole ALTER statement is sent as a single batch.
            var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
            // The call blocks until the command completes. A fault raised inside the task surfaces
            // here as an exception and is caught below.
            task.Wait();
            // The task's bool result is passed straight back to the caller.
            return task.Result;
         }
         catch (Exception)
         {
            // Returning false tells the caller that this schema version was not applied.
            return false;
         }
      }
   }
}
