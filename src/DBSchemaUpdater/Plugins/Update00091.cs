/*
 * Adds a non-null tinyint column Lockings, defaulting to 0, to the MechanicalKeys table as schema
 * step 91. ApplyUpdate first checks that the connection is ready. It then builds the ALTER TABLE
 * with the name returned by GetDBTableName, runs it, and blocks until it finishes. Every failure
 * is turned into a false result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00091 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Add Field Lockings to the MechanicalKeys Table"; }
        }

        public override int SchemaVersion
        {
            get { return 91; }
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
                // If the connection is not ready, no SQL is sent and the update reports false,
                // just as it does for a failed command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                var query = String.Format("ALTER TABLE {0} ADD Lockings TinyInt NOT NULL DEFAULT 0;",
                    DatabaseUtils.GetDBTableName("MechanicalKeys"));
                var res = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks the calling thread until the command completes. If the task faults,
                // Wait throws and the catch below turns that into false.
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
