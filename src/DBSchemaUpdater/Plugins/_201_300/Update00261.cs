/*
 * Registers the schema update that creates the secureDatabaseConnections schema, owned by dbo,
 * which the later connection procedures in this range are created under. The ID and the release
 * date are cached on first read. ApplyUpdate runs one statement and turns every failure into
 * false.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00261 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Create schema [secureDatabaseConnections]"; }
        }

        public override int SchemaVersion
        {
            get { return 261; }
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
                // Returns false without touching the database when the connection cannot run a
                // command.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // CREATE SCHEMA has to be the only statement in its batch, which holds here.
                // Running it on a database where the schema already exists fails and gives false.
                string sql = "CREATE SCHEMA [secureDatabaseConnections] AUTHORIZATION [dbo];";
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
