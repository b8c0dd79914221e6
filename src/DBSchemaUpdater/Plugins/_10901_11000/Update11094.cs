/*
 * Rewrites the stored procedure [electronicProducts].[SetElectronicProductOptionField] so that it
 * can also set Features_VerboseNAT and Features_ExternalMemory. ApplyUpdate follows the same steps
 * as the other plugins: it checks the connection, runs one ALTER PROCEDURE batch, waits for it,
 * and reports the outcome only as a bool. ID and ReleaseDateTime are computed on first read and
 * cached.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   /// <summary>
   /// Class that implements the IDatabaseUpdatePlugin interface to alter the stored procedure [electronicProducts].[SetElectronicProductOptionField].
   /// </summary>
   public class Update11094 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
         // Computed once and then cached in _Guid; default(Guid) means it has not been computed
         // yet.
         get
         {
            // The input is the type name, so renaming the class or changing its namespace changes
            // the ID.
            if (this._Guid == default(Guid))
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return this._Guid;
         }
      }

      /// <summary>
      /// Gets the description of what is updating.
      /// </summary>
      /// <value>The description of the update.</value>
      public override string Description
      {
         // Descriptive text only; it has no effect on the SQL that runs.
         get { return @"Alter the store procedure [electronicProducts].[SetElectronicProductOptionField] to add the Verbose NAT and the ExternalMemory parameters"; }
      }

      /// <summary>
      /// Gets the number of this Database Schema Version.
      /// </summary>
      /// <value>The Schema Version.</value>
      public override int SchemaVersion
      {
         // Matches the number in the class name.
         get { return 11094; }
      }

      /// <summary>
      /// Gets the date of the release when this update was performed.
      /// </summary>
      /// <value>Release date and time.</value>
      public override DateTime ReleaseDateTime
      {
         // Cached on first read, using default(DateTime) as the unset marker.
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2016, 7, 20);
            return this._ReleaseDateTime;
         }
      }

      /// <summary>
      /// The cached value-type fields are copied into the clone.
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
         // Any exception is converted into a false return.
         try
         {
            // Returns false without running SQL when the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // ALTER replaces the whole body, so all earlier IDField cases (1–23) must be kept
            // along with the new ones. Each column is set to @FieldValue only when its number
            // matches @IDField, and otherwise keeps its current value; SQL Server converts the
            // nvarchar value to the column's type. For example, @IDField = 24 sets
            // Features_VerboseNAT, and 25 sets Features_ExternalMemory. An @IDField outside 1–25
            // changes no feature column, but RecordVersion is still incremented. OUTPUT
            // INSERTED.RecordVersion captures the value after the increment, so a row at version 3
            // returns 4 in @NewRecordVersion. If no row matches @IDElectronicProduct, @TempTable
            // is empty and the final SELECT assigns nothing.
            var sql = @"ALTER PROCEDURE [electronicProducts].[SetElectronicProductOptionField] 
   @IDElectronicProduct int,
    @IDField int,
    @FieldValue nvarchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE ElectronicProducts SET 
         Features_BatteryNoLoadIsDriven = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Features_BatteryNoLoadIsDriven END),
         Features_BatteryDrivingLoad = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Features_BatteryDrivingLoad END),
         Features_ShutdownTimeout = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Features_ShutdownTimeout END),
         Features_AuditRepeatTime = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Features_AuditRepeatTime END),
         Features_AuditTrailUsePermited = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Features_AuditTrailUsePermited END),
         Features_CircularNormalAuditTrail = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Features_CircularNormalAuditTrail END),
         Features_RecordingInAuditTrailActivated = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE Features_RecordingInAuditTrailActivated END),
         Features_CloseEventRecordingInAuditTrail = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE Features_CloseEventRecordingInAuditTrail END),
         Features_NATIndexActivated = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE Features_NATIndexActivated END),
         Features_SupportCLIQGo = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE Features_SupportCLIQGo END),
         Features_BuzzerActivated = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE Features_BuzzerActivated END),
         Features_LEDOperationActivated = (CASE WHEN @IDField = 12 THEN @FieldValue ELSE Features_LEDOperationActivated END),
         Features_WriteToFlashAfterBigCapLoading = (CASE WHEN @IDField = 13 THEN @FieldValue ELSE Features_WriteToFlashAfterBigCapLoading END),
         Features_AutomaticDSTAdjustment = (CASE WHEN @IDField = 14 THEN @FieldValue ELSE Features_AutomaticDSTAdjustment END),
         Features_Quartz = (CASE WHEN @IDField = 15 THEN @FieldValue ELSE Features_Quartz END),
         Features_HandleExpirationRights = (CASE WHEN @IDField = 16 THEN @FieldValue ELSE Features_HandleExpirationRights END),
         Features_QtyTimeWindows = (CASE WHEN @IDField = 17 THEN @FieldValue ELSE Features_QtyTimeWindows END),
         Features_ElectricalClosing = (CASE WHEN @IDField = 18 THEN @FieldValue ELSE Features_ElectricalClosing END),
         Features_LoadBigCapTo2_7v = (CASE WHEN @IDField = 19 THEN @FieldValue ELSE Features_LoadBigCapTo2_7v END),
         Features_LockSaunaSchedule = (CASE WHEN @IDField = 20 THEN @FieldValue ELSE Features_LockSaunaSchedule END),
         Features_SequenceLock = (CASE WHEN @IDField = 21 THEN @FieldValue ELSE Features_SequenceLock END),
            Features_SequenceLockKeyGroup = (CASE WHEN @IDField = 22 THEN @FieldValue ELSE Features_SequenceLockKeyGroup END),
            Features_DelayLockTime = (CASE WHEN @IDField = 23 THEN @FieldValue ELSE Features_DelayLockTime END),
            Features_VerboseNAT = (CASE WHEN @IDField = 24 THEN @FieldValue ELSE Features_VerboseNAT END),
            Features_ExternalMemory = (CASE WHEN @IDField = 25 THEN @FieldValue ELSE Features_ExternalMemory END),
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE ID = @IDElectronicProduct

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";
            // The procedure text is sent as a single batch.
            var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
            // The call blocks until the command finishes. Faults raised in the task surface here
            // and are caught below.
            task.Wait();
            // The result of ExecuteNonQuery is returned unchanged.
            return task.Result;
         }
         catch (Exception)
         {
            // The caller sees only false and gets no detail about the failure.
            return false;
         }
      }
   }
}
