/*
 * Replaces the RecordVersion column of the Users table with a new INT NOT NULL column that
 * defaults to 1, as a numbered schema step. The drop and the add run as two separate commands on
 * the same connection, one after the other. ApplyUpdate reports the outcome as a bool.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10373 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Change RecordVersion field in Users";
            }
        }

        public override int SchemaVersion {
            get
            {
                return 10373;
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
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                string sql = @"ALTER TABLE Users DROP COLUMN RecordVersion;";
                // The drop is waited on before the add is issued, because a column can't be added
                // under a name that still exists. An exception from the drop lands in the catch,
                // and the add is never attempted.
                DatabaseUtils.ExecuteNonQuery(connection, sql).Wait();

                // Existing rows lose their old values and receive the default 1, because the new
                // column is NOT NULL.
                string sql2 = @"ALTER TABLE Users ADD RecordVersion INT NOT NULL DEFAULT 1;";
                var task2 = DatabaseUtils.ExecuteNonQuery(connection, sql2);
                task2.Wait();
                return task2.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
