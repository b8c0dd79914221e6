/*
 * Schema update step 11034 creates cKeys.SetCKeyMarking, which stores a marking on one CKeys row
 * and reports the row's RecordVersion afterwards. The class builds the DDL as a constant string
 * and sends it once through DatabaseUtils. It waits synchronously for the result and converts any
 * exception into a false return.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [Guid("501B96EE-C035-4989-8AB2-BDB51EB6AC2A")]
    public class Update11034 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// The ID is cached after its first computation from the type's full name.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"CREATE PROCEDURE [cKeys].[SetCKeyMarking]";
        public override int SchemaVersion => 11034;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => (_ReleaseDateTime == default(DateTime)) ? _ReleaseDateTime = new DateTime(2016, 06, 03) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            // Copies all fields shallowly, so the clone reports the same ID and Applied state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false without sending the batch if the readiness check fails.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // OUTPUT INSERTED.RecordVersion captures the value after the update. It goes into
                // a table variable because an OUTPUT clause cannot assign to a scalar variable
                // directly. TOP 1 without ORDER BY takes one captured row, with no fixed choice if
                // several rows matched. When no row matches, the table is empty, the SELECT
                // assigns nothing, and @NewRecordVersion keeps whatever value the caller passed
                // in.
                const string strCommand = @"CREATE PROCEDURE [cKeys].[SetCKeyMarking]   
    @IDInstallation int,
    @IDSystem int,
   @IDCKey int,
   @Marking varchar(25),
    @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

    DECLARE @TempTable TABLE (RecordVersion int)

   UPDATE CKeys SET Marking = @Marking
        OUTPUT INSERTED.RecordVersion INTO @TempTable
       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCKey) 

    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    

END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Blocks until the batch completes; a thrown error ends in the catch below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #region IDatabaseUpdatePlugin

        bool IDatabaseUpdatePlugin.Applied
        {
            get => Applied;
            set => Applied = value;
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => AppliedDateTime;
            set => AppliedDateTime = value;
        } 
        #endregion
    }
}
