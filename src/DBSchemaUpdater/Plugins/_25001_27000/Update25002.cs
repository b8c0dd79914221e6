/*
 * Rewrites the stored procedure electronicProducts.SetElectronicProductOptionField so that option
 * field number 26 writes the Features_ForCLIQConnectKeys column. ApplyUpdate checks the connection
 * and executes the ALTER PROCEDURE text synchronously. It turns both a not-ready connection and
 * any exception into false. ID and release date are lazily cached, as in the neighbouring update
 * steps.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25002 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members
        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                // Guid.Empty doubles as the "not computed" marker. If the generator ever returned
                // it, the value would be recomputed on every read.
                if (_Guid == default(Guid))
                {
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE [electronicProducts].[SetElectronicProductOptionField] to Add ForCLIQConnectKeys";
            }
        }

        public override int SchemaVersion
        {
            get { return 25002; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 2, 27);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        #region IDatabaseUpdatePlugin Members
        /// <summary>
        /// This hides rather than overrides the base Clone. The copy is shallow and carries the
        /// cached field values.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before any SQL is sent when the connection isn't ready.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The procedure updates one row and picks the column by @IDField. Each CASE keeps
                // the old value unless @IDField equals its number, from 1 to 26, and @FieldValue
                // is converted from nvarchar to that column's type. RecordVersion is incremented
                // even when @IDField is outside 1 to 26. For example, @IDField = 26 and
                // @FieldValue = '1' on a row with RecordVersion 4 sets Features_ForCLIQConnectKeys
                // to 1 and returns 5. When no row has the given ID, @TempTable stays empty and
                // @NewRecordVersion is not assigned.
                string command = @"ALTER PROCEDURE [electronicProducts].[SetElectronicProductOptionField] 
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
            Features_ForCLIQConnectKeys = (CASE WHEN @IDField = 26 THEN @FieldValue ELSE Features_ForCLIQConnectKeys END),
            RecordVersion = RecordVersion + 1 
		OUTPUT INSERTED.RecordVersion INTO @TempTable
		WHERE ID = @IDElectronicProduct

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
	
END;";

                // The procedure body names Features_ForCLIQConnectKeys, so the ALTER relies on the
                // column that Update25001 adds already being in ElectronicProducts. That error, or
                // a procedure that doesn't exist yet, ends in the catch and returns false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                task.Wait();

                // Result is the bool carried by the completed task from
                // DatabaseUtils.ExecuteNonQuery.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #endregion
    }
}
