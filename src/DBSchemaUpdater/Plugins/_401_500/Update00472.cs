/*
 * Adds a NextKeyGroupHwGroup integer column to the system counters table, whose name is resolved
 * through GetDBTableName. ApplyUpdate checks the connection, runs the single ALTER TABLE statement
 * and waits for it. It returns false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00472 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                // Computed from the full type name on the first read and cached in _Guid.
                if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); }
                return this._Guid;
            }
        }
        public override string Description => "Add field NextKeyGroupHwGroup to dbo.SystemCounters table ";
        public override int SchemaVersion => 472;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 11, 7); }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // NOT NULL with DEFAULT 1 lets the column be added to a table that already has
                // rows, and each existing row receives 1. A NOT NULL column without a default
                // would be rejected on a non-empty table. Running the step again fails because the
                // column already exists.
                string sqlCommand = string.Format(
                      "ALTER TABLE {0} ADD NextKeyGroupHwGroup INT NOT NULL DEFAULT 1;",
                      DatabaseUtils.GetDBTableName("SystemCounters"));
                    var task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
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
