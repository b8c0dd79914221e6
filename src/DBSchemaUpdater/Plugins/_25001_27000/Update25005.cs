/*
 * Redefines the SetElectronicProductOptionField stored procedure so that field number 27 writes
 * the UseShortTimeSequenceLock column added by update 25004. The procedure updates one option
 * field of one ElectronicProducts row, chosen by a numeric field id. It bumps the row's
 * RecordVersion and hands the new version back through an output parameter. ApplyUpdate checks the
 * connection, sends the whole ALTER PROCEDURE text as one command and waits for it. Identity,
 * description and release data are fixed per class, and the ID and date are cached lazily.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    /// <summary>
    /// Explicitly implements Applied and AppliedDateTime on the interface by forwarding to the base
    /// class, so both access paths share one stored state.
    /// </summary>
    public class Update25005 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        
        #region Actualización BD / versión


        
        public override Guid ID
        {
            get
            {
                // default(Guid) means not yet computed; the first read stores the value, and later
                // reads reuse it.
                if (this._Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [electronicProducts].[SetElectronicProductOptionField] to Add UseShortTimeSequenceLock";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 25005;
            }
        }


        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 2, 28);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion
        #region IDatabaseBasePlugin Members
  

        
        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the clone carries the cached ID, the release
        /// date and the base class's applied state as they are at the time of the call.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Each column is assigned @FieldValue only when @IDField equals its number,
                // otherwise itself, so one call changes at most one feature column. For example,
                // @IDField = 27 with '1' sets Features_UseShortTimeSequenceLock to 1 through
                // implicit conversion from nvarchar. An id outside 1 to 27 changes no feature but
                // still increments RecordVersion. The new version is captured with OUTPUT into a
                // table variable; when no row has the given ID the table is empty and
                // @NewRecordVersion keeps the caller's value. ALTER fails if the procedure or the
                // column from 25004 is missing.
                string sql = @"ALTER PROCEDURE [electronicProducts].[SetElectronicProductOptionField] 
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
            Features_UseShortTimeSequenceLock = (CASE WHEN @IDField = 27 THEN @FieldValue ELSE Features_UseShortTimeSequenceLock END),
            RecordVersion = RecordVersion + 1 
		OUTPUT INSERTED.RecordVersion INTO @TempTable
		WHERE ID = @IDElectronicProduct

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
	
END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocking wait; exceptions raised by the task surface here and are caught below.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Every exception, including a rejected ALTER, is reported as false instead of
                // propagating.
                return false;
            }
        }



        /// <summary>
        /// Forwards to the base property, so reads and writes through the interface and through the
        /// base type reach the same value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied 
        { 
            get { return base.Applied; } 
            set { base.Applied = value; } 
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime 
        { 
            get { return base.AppliedDateTime; } 
            set { base.AppliedDateTime = value; } 
        }
    }
}
