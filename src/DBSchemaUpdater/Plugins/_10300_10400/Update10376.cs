/*
 * Creates the stored procedure [aaKeys].[GetKeyByID], which returns the AAKeys rows whose ID
 * equals a given key identifier. Like the other steps, it checks the connection, runs the script
 * synchronously and turns any failure into false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10376 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID {
            get
            {
                if (this._Guid == Guid.Empty) this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description {
            get
            {
                return "Add the stored procedure [aaKeys].[GetKeyByID]";
            }
        }

        public override int SchemaVersion {
            get
            {
                return 10376;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime {
            get
            {
                if (this._ReleaseDateTime == null || this._ReleaseDateTime == DateTime.MinValue) this._ReleaseDateTime = new DateTime(2015, 12, 4);
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Returns a shallow copy, typed as the plugin interface.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // CREATE fails if a procedure with this name already exists in the aaKeys schema,
                // and that failure reaches the catch as false. If @IDKey is omitted it defaults to
                // 0, which matches only a row with ID 0.
                string sql = @"CREATE PROCEDURE [aaKeys].[GetKeyByID]
@IDKey int = 0
AS
BEGIN
   SET NOCOUNT ON;
    SELECT * FROM AAKeys WHERE (ID = @IDKey)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Wait blocks the calling thread until the command finishes, so ApplyUpdate stays
                // synchronous.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
