/*
 * Registers schema update 10534, which rewrites the procedure
 * [systemCYMENEXGenerator].[SetSystemCYMENEXGenerator]. The new version sets only CurrentCounter,
 * increments RecordVersion and passes the new RecordVersion back through an output parameter. The
 * plugin reports its identity through ID, SchemaVersion, Description and ReleaseDateTime.
 * ApplyUpdate runs the ALTER on the supplied connection and returns false if the connection is not
 * ready or if anything throws.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10534 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields and properties
        private Guid _Guid;
        /// <summary>
        /// Built lazily from the type's full name and then cached. If Create ever produced
        /// Guid.Empty, the default check would rerun it on every read.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Change stored procedure [systemCYMENEXGenerator].[SetSystemCYMENEXGenerate] to remove other fields than CurrentRecord";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10534;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Cached the same way as the ID. The default(DateTime) check only tells whether the fixed
        /// value has been assigned yet.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 2, 1);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Returns a shallow copy, so the clone shares nothing mutable beyond what the base fields
        /// hold. Because it is declared with new, only calls made through this type reach it.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion Fields and properties

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // ALTER needs the procedure to exist already. The UPDATE has no WHERE clause, so
                // it changes every row in SystemCYMENEXGenerator, which fits a table holding one row.
                string query = @"ALTER PROCEDURE [systemCYMENEXGenerator].[SetSystemCYMENEXGenerator]
    @CurrentCounter int = 1,
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE SystemCYMENEXGenerator SET 
        CurrentCounter = @CurrentCounter,
        RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";
                // Execute a command
                Task<bool> TExec = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Waits for the ALTER sent above. In that procedure, OUTPUT INSERTED.RecordVersion
                // captures the value after the increment and TOP 1 copies it into
                // @NewRecordVersion. For example, if RecordVersion is 4 before the call, the
                // caller gets 5.
                TExec.Wait();
                // Result is read only after Wait, so it does not block here. A false from
                // ExecuteNonQuery passes straight through to the caller.
                return TExec.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
