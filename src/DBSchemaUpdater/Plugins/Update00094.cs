/*
 * Adds a non-null tinyint column Lockings, defaulting to 0, to the ElectronicKeys table as schema
 * step 94. The table name passes through GetDBTableName before it goes into the statement.
 * ApplyUpdate blocks on the asynchronous DatabaseUtils.ExecuteNonQuery. It returns its bool
 * result, or false if the connection is not ready or anything throws.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00094 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Add Field Lockings to the ElectronicKeys Table"; }
        }

        public override int SchemaVersion
        {
            get { return 94; }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 25);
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

                // A second run finds Lockings already present, and the server rejects the
                // statement. Existing rows are filled with 0 by the default.
                var query = String.Format("ALTER TABLE {0} ADD Lockings TinyInt NOT NULL DEFAULT 0;",
                    DatabaseUtils.GetDBTableName("ElectronicKeys"));
                var res = DatabaseUtils.ExecuteNonQuery(connection, query);
                res.Wait();
                // Result is read only after Wait, so it never blocks here. It holds whatever bool
                // ExecuteNonQuery produced.
                return res.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
