/*
 * Replaces the body of the stored procedure electronicProducts.SetElectronicProductOptionField so
 * that option field number 30 writes Features_KeyTimeResetAtEveryPOR, while fields 1 to 29 keep
 * their mapping. The updater identifies the step through ID, SchemaVersion and Description and
 * calls ApplyUpdate with a connection object. ApplyUpdate checks the connection, sends one ALTER
 * PROCEDURE batch, waits for it and reports the outcome as a bool. ID and ReleaseDateTime are
 * computed on first read and cached in the two private fields, which Clone copies along with the
 * rest of the object.
 */
using System;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25064 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache behind ID; Guid.Empty, the field's default, means it has not been computed yet.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Cache behind ReleaseDateTime; DateTime.MinValue, the field's default, means it has not
        /// been set yet.
        /// </summary>
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The input is the runtime type's full name, here
                // "DBSchemaUpdater.Plugins._25001_27000.Update25064", so renaming the class or
                // moving it to another namespace changes what is passed to GuidUtils.Create.
                if(_Guid == Guid.Empty)
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "ALTER PROCEDURE [electronicProducts].[SetElectronicProductOptionField] To Add Features_KeyTimeResetAtEveryPOR";
        public override int SchemaVersion => 25064;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // A fixed release date, assigned on the first read and served from the cache
                // afterwards.
                if (_ReleaseDateTime == DateTime.MinValue)
                    _ReleaseDateTime = new DateTime(2017, 3, 17);
                return _ReleaseDateTime;
            }
        }
        /// <summary>
        /// Declared with new, so it hides the base Clone rather than overriding it: a call made
        /// through a DatabaseUpdatePluginBase-typed reference runs the base method, not this one.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy; both cache fields are value types, so the copy
            // carries any ID or date already computed.
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection counts as a failed update and no SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // In the procedure text each SET item is a CASE on @IDField, so only the column
                // whose number matches receives @FieldValue and every other column is assigned its
                // own value. For example, @IDField = 30 writes Features_KeyTimeResetAtEveryPOR. A
                // number outside 1 to 30 changes no feature column but still increments
                // RecordVersion. @FieldValue is nvarchar(MAX), and SQL Server converts it
                // implicitly to each target column's type.
                string sqlSentence = 
                "ALTER PROCEDURE [electronicProducts].[SetElectronicProductOptionField] \r\n" +
                "\t@IDElectronicProduct int,\r\n" +
                "    @IDField int,\r\n" +
                "    @FieldValue nvarchar(MAX),\r\n" +
                "\t@NewRecordVersion int OUTPUT\r\n" +
                "AS\r\n" +
                "BEGIN\r\n" +
                "\tSET NOCOUNT OFF;\r\n" +
                "\r\n" +
                "\tDECLARE @TempTable TABLE (RecordVersion int)\t\r\n" +
                "\r\n" +
                "\tUPDATE ElectronicProducts SET \r\n" +
                "\t\t\tFeatures_BatteryNoLoadIsDriven = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Features_BatteryNoLoadIsDriven END),\r\n" +
                "\t\t\tFeatures_BatteryDrivingLoad = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Features_BatteryDrivingLoad END),\r\n" +
                "\t\t\tFeatures_ShutdownTimeout = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Features_ShutdownTimeout END),\r\n" +
                "\t\t\tFeatures_AuditRepeatTime = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Features_AuditRepeatTime END),\r\n" +
                "\t\t\tFeatures_AuditTrailUsePermited = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Features_AuditTrailUsePermited END),\r\n" +
                "\t\t\tFeatures_CircularNormalAuditTrail = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Features_CircularNormalAuditTrail END),\r\n" +
                "\t\t\tFeatures_RecordingInAuditTrailActivated = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE Features_RecordingInAuditTrailActivated END),\r\n" +
                "\t\t\tFeatures_CloseEventRecordingInAuditTrail = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE Features_CloseEventRecordingInAuditTrail END),\r\n" +
                "\t\t\tFeatures_NATIndexActivated = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE Features_NATIndexActivated END),\r\n" +
                "\t\t\tFeatures_SupportCLIQGo = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE Features_SupportCLIQGo END),\r\n" +
                "\t\t\tFeatures_BuzzerActivated = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE Features_BuzzerActivated END),\r\n" +
                "\t\t\tFeatures_LEDOperationActivated = (CASE WHEN @IDField = 12 THEN @FieldValue ELSE Features_LEDOperationActivated END),\r\n" +
                "\t\t\tFeatures_WriteToFlashAfterBigCapLoading = (CASE WHEN @IDField = 13 THEN @FieldValue ELSE Features_WriteToFlashAfterBigCapLoading END),\r\n" +
                "\t\t\tFeatures_AutomaticDSTAdjustment = (CASE WHEN @IDField = 14 THEN @FieldValue ELSE Features_AutomaticDSTAdjustment END),\r\n" +
                "\t\t\tFeatures_Quartz = (CASE WHEN @IDField = 15 THEN @FieldValue ELSE Features_Quartz END),\r\n" +
                "\t\t\tFeatures_HandleExpirationRights = (CASE WHEN @IDField = 16 THEN @FieldValue ELSE Features_HandleExpirationRights END),\r\n" +
                "\t\t\tFeatures_QtyTimeWindows = (CASE WHEN @IDField = 17 THEN @FieldValue ELSE Features_QtyTimeWindows END),\r\n" +
                "\t\t\tFeatures_ElectricalClosing = (CASE WHEN @IDField = 18 THEN @FieldValue ELSE Features_ElectricalClosing END),\r\n" +
                "\t\t\tFeatures_LoadBigCapTo2_7v = (CASE WHEN @IDField = 19 THEN @FieldValue ELSE Features_LoadBigCapTo2_7v END),\r\n" +
                "\t\t\tFeatures_LockSaunaSchedule = (CASE WHEN @IDField = 20 THEN @FieldValue ELSE Features_LockSaunaSchedule END),\r\n" +
                "\t\t\tFeatures_SequenceLock = (CASE WHEN @IDField = 21 THEN @FieldValue ELSE Features_SequenceLock END),\r\n" +
                "            Features_SequenceLockKeyGroup = (CASE WHEN @IDField = 22 THEN @FieldValue ELSE Features_SequenceLockKeyGroup END),\r\n" +
                "            Features_DelayLockTime = (CASE WHEN @IDField = 23 THEN @FieldValue ELSE Features_DelayLockTime END),\r\n" +
                "            Features_VerboseNAT = (CASE WHEN @IDField = 24 THEN @FieldValue ELSE Features_VerboseNAT END),\r\n" +
                "            Features_ExternalMemory = (CASE WHEN @IDField = 25 THEN @FieldValue ELSE Features_ExternalMemory END),\r\n" +
                "            Features_ForCLIQConnectKeys = (CASE WHEN @IDField = 26 THEN @FieldValue ELSE Features_ForCLIQConnectKeys END),\r\n" +
                "            Features_UseShortTimeSequenceLock = (CASE WHEN @IDField = 27 THEN @FieldValue ELSE Features_UseShortTimeSequenceLock END),\r\n" +
                "            Features_RequireOnlineOpen = (CASE WHEN @IDField = 28 THEN @FieldValue ELSE Features_RequireOnlineOpen END),\r\n" +
                "            Features_OnlineOpenOverrideCredentials = (CASE WHEN @IDField = 29 THEN @FieldValue ELSE Features_OnlineOpenOverrideCredentials END),\r\n" +
                "            Features_KeyTimeResetAtEveryPOR = (CASE WHEN @IDField = 30 THEN @FieldValue ELSE Features_KeyTimeResetAtEveryPOR END),\r\n" +
                "            RecordVersion = RecordVersion + 1 \r\n" +
                "\t\tOUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                "\t\tWHERE ID = @IDElectronicProduct\r\n" +
                "\r\n" +
                "\tSELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" +
                "\t\r\n" +
                "END;" ;
                // OUTPUT INSERTED.RecordVersion captures the value after the increment, so a
                // stored 7 comes back as 8 in @NewRecordVersion. When no row has ID =
                // @IDElectronicProduct, @TempTable stays empty, the SELECT assigns nothing, and
                // the output parameter keeps its incoming value. ALTER PROCEDURE must be the first
                // statement of its batch and only succeeds on an existing procedure, which is why
                // the text is sent as one command on its own.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Wait blocks the calling thread until the command completes. A faulted task
                // throws an AggregateException here, and the catch below turns it into false.
                task.Wait();
                // The plugin's result is exactly the helper's success flag.
                return task.Result;
            }
            catch
            {
                // Every exception, whether from the readiness check, the command or Wait, is
                // reported as false and not rethrown, so the caller gets no error details.
                return false;
            }
        }
    }
}
