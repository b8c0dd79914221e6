/*
 * Adds a stored procedure that writes one feature option of an electronic product, picked by a
 * numeric field code, and returns the row's new version number. Each call that finds the product
 * raises RecordVersion. The procedure captures the new value through an OUTPUT clause into a table
 * variable, then copies it into an output parameter. ApplyUpdate sends the CREATE PROCEDURE batch,
 * blocks until it finishes and reports success as a bool. The remaining members tell callers which
 * schema step this is.
 */
using System;
using System.Data.SqlClient;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    ///  Create stored procedure [electronicProducts].[SetElectronicProductOptionField] 
    /// </summary>
    public class Update10719 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Backing field for ID; it stays Guid.Empty until ID is first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Computed on first read from the full type name and kept, so later reads return
                // the same value.
                if ( _Guid == Guid.Empty )
                {
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create stored procedure [electronicProducts].[SetElectronicProductOptionField] ";
            }
        }

        public override int SchemaVersion
        {
            get { return 10719; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Filled on first read. DateTime.MinValue marks the field as unset, because a
                // DateTime field cannot be null.
                if ( _ReleaseDateTime == DateTime.MinValue )
                {
                    // Release 2.9.9: 11-02-16
                    _ReleaseDateTime = new DateTime( 2016, 2, 11 );
                }

                return _ReleaseDateTime;
            }
        }

        #region IDatabaseUpdatePlugin interface implementation
        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy that carries the cached ID and release time along.
            return MemberwiseClone() as IDatabaseUpdatePlugin;
        }
        #endregion

        /// <summary>
        /// Returns false when the connection is not ready, when any exception occurs, or when the
        /// helper's task yields false; otherwise it returns true.
        /// </summary>
        public override bool ApplyUpdate( object connection )
        {
            try
            {
                // Check sql connection.
                if ( ! DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) )
                    return false;

                // CREATE fails when the procedure already exists, so this step can succeed only
                // once per database. @IDField picks the one column that takes @FieldValue, and
                // every other column is set to itself. For example, @IDField = 4 changes only
                // Features_AuditRepeatTime, while a code outside 1 to 21 changes no feature but
                // still raises RecordVersion. OUTPUT writes into @TempTable because it cannot
                // assign to a scalar; a version of 3 becomes 4 and 4 is returned. If no product
                // has that ID, the table stays empty and @NewRecordVersion keeps the value the
                // caller passed. NOCOUNT OFF lets the row count reach the client.
                string sSQLString =   "CREATE PROCEDURE [electronicProducts].[SetElectronicProductOptionField] " + Environment.NewLine
                                    + "    @IDElectronicProduct int," + Environment.NewLine
                                    + "    @IDField int," + Environment.NewLine
                                    + "    @FieldValue nvarchar(MAX)," + Environment.NewLine
                                    + "   @NewRecordVersion int OUTPUT" + Environment.NewLine
                                    + "AS" + Environment.NewLine
                                    + "BEGIN"+ Environment.NewLine
                                    +"   SET NOCOUNT OFF;"+ Environment.NewLine + Environment.NewLine

                                    + "   DECLARE @TempTable TABLE (RecordVersion int)   "+ Environment.NewLine + Environment.NewLine
                                    
                                    + "   UPDATE ElectronicProducts SET "+ Environment.NewLine
                                    + "         Features_BatteryNoLoadIsDriven = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Features_BatteryNoLoadIsDriven END)," + Environment.NewLine
                                    + "         Features_BatteryDrivingLoad = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Features_BatteryDrivingLoad END)," + Environment.NewLine
                                    + "         Features_ShutdownTimeout = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Features_ShutdownTimeout END)," + Environment.NewLine
                                    + "         Features_AuditRepeatTime = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Features_AuditRepeatTime END)," + Environment.NewLine
                                    + "         Features_AuditTrailUsePermited = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Features_AuditTrailUsePermited END)," + Environment.NewLine
                                    + "         Features_CircularNormalAuditTrail = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Features_CircularNormalAuditTrail END)," + Environment.NewLine
                                    + "         Features_RecordingInAuditTrailActivated = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE Features_RecordingInAuditTrailActivated END)," + Environment.NewLine
                                    + "         Features_CloseEventRecordingInAuditTrail = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE Features_CloseEventRecordingInAuditTrail END)," + Environment.NewLine
                                    + "         Features_NATIndexActivated = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE Features_NATIndexActivated END)," + Environment.NewLine
                                    + "         Features_SupportCLIQGo = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE Features_SupportCLIQGo END)," + Environment.NewLine
                                    + "         Features_BuzzerActivated = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE Features_BuzzerActivated END)," + Environment.NewLine
                                    + "         Features_LEDOperationActivated = (CASE WHEN @IDField = 12 THEN @FieldValue ELSE Features_LEDOperationActivated END)," + Environment.NewLine
                                    + "         Features_WriteToFlashAfterBigCapLoading = (CASE WHEN @IDField = 13 THEN @FieldValue ELSE Features_WriteToFlashAfterBigCapLoading END)," + Environment.NewLine
                                    + "         Features_AutomaticDSTAdjustment = (CASE WHEN @IDField = 14 THEN @FieldValue ELSE Features_AutomaticDSTAdjustment END)," + Environment.NewLine
                                    + "         Features_Quartz = (CASE WHEN @IDField = 15 THEN @FieldValue ELSE Features_Quartz END)," + Environment.NewLine
                                    + "         Features_HandleExpirationRights = (CASE WHEN @IDField = 16 THEN @FieldValue ELSE Features_HandleExpirationRights END)," + Environment.NewLine
                                    + "         Features_QtyTimeWindows = (CASE WHEN @IDField = 17 THEN @FieldValue ELSE Features_QtyTimeWindows END)," + Environment.NewLine
                                    + "         Features_ElectricalClosing = (CASE WHEN @IDField = 18 THEN @FieldValue ELSE Features_ElectricalClosing END)," + Environment.NewLine
                                    + "         Features_LoadBigCapTo2_7v = (CASE WHEN @IDField = 19 THEN @FieldValue ELSE Features_LoadBigCapTo2_7v END)," + Environment.NewLine
                                    + "         Features_LockSaunaSchedule = (CASE WHEN @IDField = 20 THEN @FieldValue ELSE Features_LockSaunaSchedule END)," + Environment.NewLine
                                    + "         Features_SequenceLock = (CASE WHEN @IDField = 21 THEN @FieldValue ELSE Features_SequenceLock END)," + Environment.NewLine
                                    + "            RecordVersion = RecordVersion + 1 " + Environment.NewLine
                                    + "      OUTPUT INSERTED.RecordVersion INTO @TempTable"+ Environment.NewLine
                                    + "      WHERE ID = @IDElectronicProduct"+ Environment.NewLine + Environment.NewLine

                                    + "   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable"+ Environment.NewLine
                                    + "   "+ Environment.NewLine
                                    + "END;";

                // Only the CREATE runs now; the UPDATE inside the procedure runs later, each time
                // the procedure is called.
                System.Threading.Tasks.Task< bool > taskResult = DatabaseUtils.ExecuteNonQuery( connection, sSQLString );

                // Waiting is needed because ApplyUpdate returns a plain bool. If the task failed,
                // Wait throws and the catch returns false.
                taskResult.Wait();

                // Reading Result no longer blocks, since Wait has already run the task to
                // completion.
                return taskResult.Result;
            }
            catch
            {
                // The exception is dropped, so callers learn only that the step failed, not why.
                return false;
            }
        }
    }
}
