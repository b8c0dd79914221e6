/*
 * Adds an IDKey integer column to the Users table as a numbered schema step. ApplyUpdate runs it
 * on a caller-supplied connection, which must first pass the readiness check.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10374 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Add IDKey field on Users table";
            }
        }

        public override int SchemaVersion {
            get
            {
                return 10374;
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
            // MemberwiseClone copies the fields, so a clone carries over any identifier and
            // release date that have already been cached.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // NOT NULL with DEFAULT 0 fills every existing Users row with 0, so the add
                // succeeds on a table that already holds data.
                string sql = @"ALTER TABLE Users ADD IDKey INT NOT NULL DEFAULT 0;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any failure, including the AggregateException raised by Wait, becomes false
                // here.
                return false;
            }
        }
    }
}
