/*
 * Adds a NextElectronicKeyHwUID integer column to the key groups table, whose name comes from
 * GetDBTableName. ApplyUpdate checks the connection, runs one ALTER TABLE statement and waits for
 * it. Any exception is mapped to false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00473 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); }
                return this._Guid;
            }
        }
        public override string Description => "Add field NextElectronicKeyHwUID to dbo.KeyGroups table ";
        public override int SchemaVersion => 473;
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
            // This is a shallow copy, so the cached ID and release date values carry over.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // DEFAULT 1 fills the new NOT NULL column with 1 in every existing row, which is
                // what allows it to be added to a non-empty table. The statement fails if the
                // column is already present.
                string sqlCommand = string.Format(
                      "ALTER TABLE {0} ADD NextElectronicKeyHwUID INT NOT NULL DEFAULT 1;",
                      DatabaseUtils.GetDBTableName("KeyGroups"));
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
