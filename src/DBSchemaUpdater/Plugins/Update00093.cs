/*
 * Adds a non-null tinyint column Lockings, defaulting to 0, to the KeyGroups table as schema step
 * 93. The metadata properties compute their values lazily and then cache them. ApplyUpdate checks
 * the connection, runs a single ALTER TABLE and waits for it. It reports success or failure only
 * through its bool return.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00093 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Add Field Lockings to the KeyGroups Table"; }
        }

        public override int SchemaVersion
        {
            get { return 93; }
        }

        /// <summary>
        /// This follows the same lazy pattern as _Guid. default(DateTime) marks the unset state,
        /// and the getter builds a fixed date on first access.
        /// </summary>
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

                var query = String.Format("ALTER TABLE {0} ADD Lockings TinyInt NOT NULL DEFAULT 0;",
                    DatabaseUtils.GetDBTableName("KeyGroups"));
                var res = DatabaseUtils.ExecuteNonQuery(connection, query);
                res.Wait();
                return res.Result;
            }
            catch
            {
                // The bare catch swallows every exception, including a FormatException from
                // String.Format or a fault rethrown by Wait. Callers learn of a failure only
                // through false.
                return false;
            }
        }
    }
}
