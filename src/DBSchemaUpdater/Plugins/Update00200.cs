/*
 * Removes the IDMechanicalPosition and IDKeyGroup columns from the CKeys table as schema step 200.
 * ApplyUpdate sends one ALTER TABLE through DatabaseUtils on the supplied connection, blocks until
 * it finishes, and returns the bool result. Any exception, including a connection that is not
 * ready, ends in false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00200 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdatePluginCreator

        private Guid _Guid = default(Guid);
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "drop columns CKeys table"; }
        }

        public override int SchemaVersion
        {
            get { return 200; }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 8, 5);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion IDatabaseUpdatePluginCreator

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Both columns are dropped in one statement, so if either is missing the server
                // rejects the whole statement. SQL Server also refuses to drop a column that an
                // index or constraint still references. The column data is discarded, and nothing
                // in this plugin restores it. The table name is written literally rather than
                // going through GetDBTableName.
                var query = String.Format("ALTER TABLE CKeys DROP COLUMN IDMechanicalPosition, IDKeyGroup;");
                var res = DatabaseUtils.ExecuteNonQuery(connection, query);
                res.Wait();
                return res.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
