/*
 * Registers the schema update that creates the SecureDatabaseConnections table, one row per
 * company code holding a server, a database, a user name and a binary password value. It follows
 * the same pattern as the other plugins: a cached ID and release date, a readiness check, then one
 * synchronous statement whose outcome becomes the return value.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00262 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Creation of the secureDatabaseConnections table"; }
        }

        public override int SchemaVersion
        {
            get { return 262; }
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

                // The table name is written unqualified here rather than passed through
                // GetDBTableName, so SQL Server resolves it against the connection's default
                // schema. The unique index on AACompanyCode is added separately by version 263.
                // ConnectionPassword is varbinary(max), so it stores bytes, not text.
                string sql = "CREATE TABLE SecureDatabaseConnections (\r\n    [Server] [char](100) NOT NULL,\r\n   [ConnectionDatabase] [char](50) NOT NULL,\r\n   [Username] [char](50) NOT NULL,\r\n   [ConnectionPassword] [varbinary](max) NOT NULL,\r\n    [AACompanyCode] [tinyint] NOT NULL       \r\n) ON [PRIMARY];";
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
