/*
 * Registers the schema update that adds two feature columns, Features_SupportCLIQGO and
 * Features_RemotePDOptions, to the Firmwares table. The table name comes from GetDBTableName, and
 * the single ALTER TABLE runs synchronously. The result is false when the connection is not ready
 * or the statement throws.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00269 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Add some Feature fields in the firmware options"; }
        }

        public override int SchemaVersion
        {
            get { return 269; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 22);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Adding a NOT NULL bit column with DEFAULT 0 fills every existing row with 0, so
                // the ALTER also works on a table that already has rows. Features_RemotePDOptions
                // is a tinyint (0 to 255) declared with no default and no NOT NULL. Both columns
                // are added in one statement, so if either name already exists, neither column is
                // added.
                string sql = string.Format("ALTER TABLE {0} ADD Features_SupportCLIQGO bit NOT NULL DEFAULT 0, Features_RemotePDOptions tinyint;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Firmwares"));
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
            }
            return false;
        }
    }
}
