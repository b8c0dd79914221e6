/*
 * Registers the schema update that adds a unique index on AACompanyCode to
 * SecureDatabaseConnections, so each company code can appear in at most one row. The table name is
 * resolved by GetDBTableName and formatted into the statement. The statement runs synchronously
 * behind the usual readiness check and catch-all.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00263 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Creation of the SecureDatabaseConnections index "; }
        }

        public override int SchemaVersion
        {
            get { return 263; }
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

        /// <summary>
        /// A shallow copy: the cached ID and release date are shared by value with the clone.
        /// </summary>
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

                // Must run after version 262 creates the table. The index is UNIQUE with
                // IGNORE_DUP_KEY = OFF, so inserting a code that already exists fails with an
                // error instead of being skipped. If duplicates are already present, the CREATE
                // itself fails and ApplyUpdate returns false.
                string sql = string.Format(@"CREATE UNIQUE NONCLUSTERED INDEX [SecureDatabaseConnections_IND_AACompanyCode] ON {0} 
(
    [AACompanyCode] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("SecureDatabaseConnections"));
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
