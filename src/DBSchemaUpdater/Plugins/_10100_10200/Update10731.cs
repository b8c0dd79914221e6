/*
 * Replaces the body of the existing [electronicProducts].[SetElectronicProductOptionField]
 * procedure so that field code 23 writes the Features_DelayLockTime column. The procedure updates
 * one ElectronicProducts row, picks the column by the @IDField code, bumps RecordVersion and
 * returns the new version through an output parameter. ApplyUpdate uses the same connection check,
 * blocking execution and catch-all false result as the other update plugins in this folder. The
 * procedure text names the column that the schema version 10730 plugin adds, so it depends on that
 * plugin.
 */
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10731 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Cached after the first read. A copy made by Clone carries the cached value
                    // along with every other field.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// General description of the plug-in.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Alter Stored PRocedure [electronicProducts].[SetElectronicProductOptionField] to support the delay lock options field";
            }
        }

        /// <summary>
        /// The schema version this plugin cares about.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10731; }
        }

        /// <summary>
        /// Date when this plugin was released.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 3, 15);
                }

                return _ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy that includes the base class fields, so the
            // clone starts with the same Applied and AppliedDateTime values.
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that isn't ready ends the update with false before any SQL is sent,
                // so the old procedure stays in place.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // ALTER PROCEDURE fails when the procedure does not exist, so an earlier update
                // must already have created it. Each column is assigned either @FieldValue or its
                // own current value, so one call changes at most one column. For example, @IDField
                // = 23 with @FieldValue '30' stores 30 in Features_DelayLockTime after conversion
                // to that column's int type, while a non-numeric text raises a conversion error. A
                // code outside 1 to 23 changes no column but still increments RecordVersion.
                string CreateStoredProcedureStatement = "ALTER PROCEDURE [electronicProducts].[SetElectronicProductOptionField] \r\n" +
"    @IDElectronicProduct int,\r\n" +
"    @IDField int,\r\n" +
"    @FieldValue nvarchar(MAX),\r\n" +
"   @NewRecordVersion int OUTPUT\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"\r\n" +
"   DECLARE @TempTable TABLE (RecordVersion int)   \r\n" +
"\r\n" +
"   UPDATE ElectronicProducts SET \r\n" +
"         Features_BatteryNoLoadIsDriven = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Features_BatteryNoLoadIsDriven END),\r\n" +
"         Features_BatteryDrivingLoad = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Features_BatteryDrivingLoad END),\r\n" +
"         Features_ShutdownTimeout = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Features_ShutdownTimeout END),\r\n" +
"         Features_AuditRepeatTime = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Features_AuditRepeatTime END),\r\n" +
"         Features_AuditTrailUsePermited = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Features_AuditTrailUsePermited END),\r\n" +
"         Features_CircularNormalAuditTrail = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Features_CircularNormalAuditTrail END),\r\n" +
"         Features_RecordingInAuditTrailActivated = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE Features_RecordingInAuditTrailActivated END),\r\n" +
"         Features_CloseEventRecordingInAuditTrail = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE Features_CloseEventRecordingInAuditTrail END),\r\n" +
"         Features_NATIndexActivated = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE Features_NATIndexActivated END),\r\n" +
"         Features_SupportCLIQGo = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE Features_SupportCLIQGo END),\r\n" +
"         Features_BuzzerActivated = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE Features_BuzzerActivated END),\r\n" +
"         Features_LEDOperationActivated = (CASE WHEN @IDField = 12 THEN @FieldValue ELSE Features_LEDOperationActivated END),\r\n" +
"         Features_WriteToFlashAfterBigCapLoading = (CASE WHEN @IDField = 13 THEN @FieldValue ELSE Features_WriteToFlashAfterBigCapLoading END),\r\n" +
"         Features_AutomaticDSTAdjustment = (CASE WHEN @IDField = 14 THEN @FieldValue ELSE Features_AutomaticDSTAdjustment END),\r\n" +
"         Features_Quartz = (CASE WHEN @IDField = 15 THEN @FieldValue ELSE Features_Quartz END),\r\n" +
"         Features_HandleExpirationRights = (CASE WHEN @IDField = 16 THEN @FieldValue ELSE Features_HandleExpirationRights END),\r\n" +
"         Features_QtyTimeWindows = (CASE WHEN @IDField = 17 THEN @FieldValue ELSE Features_QtyTimeWindows END),\r\n" +
"         Features_ElectricalClosing = (CASE WHEN @IDField = 18 THEN @FieldValue ELSE Features_ElectricalClosing END),\r\n" +
"         Features_LoadBigCapTo2_7v = (CASE WHEN @IDField = 19 THEN @FieldValue ELSE Features_LoadBigCapTo2_7v END),\r\n" +
"         Features_LockSaunaSchedule = (CASE WHEN @IDField = 20 THEN @FieldValue ELSE Features_LockSaunaSchedule END),\r\n" +
"         Features_SequenceLock = (CASE WHEN @IDField = 21 THEN @FieldValue ELSE Features_SequenceLock END),\r\n" +
"            Features_SequenceLockKeyGroup = (CASE WHEN @IDField = 22 THEN @FieldValue ELSE Features_SequenceLockKeyGroup END),\r\n" +
"            Features_DelayLockTime = (CASE WHEN @IDField = 23 THEN @FieldValue ELSE Features_DelayLockTime END),\r\n" +
"            RecordVersion = RecordVersion + 1 \r\n" +
"      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
"      WHERE ID = @IDElectronicProduct\r\n" +
"\r\n" +
"   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" +
"   \r\nEND;";
                // Executing this statement only defines the procedure and runs none of its body.
                // When the procedure is later called, its OUTPUT clause captures the incremented
                // RecordVersion. If no row has ID = @IDElectronicProduct, the table variable stays
                // empty and the SELECT leaves @NewRecordVersion unassigned.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, CreateStoredProcedureStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, including one rethrown by Wait, becomes false, so the caller
                // learns only that the update failed and not why.
                return false;
            }
        }

        /// <summary>
        /// Explicit implementation, reachable only through the interface, that reads and writes the
        /// same base-class value.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

    }

}
