/*
 * Adds a non-null tinyint column Lockings to the MechanicalPositions table as schema step 90. The
 * table name comes from DatabaseUtils.GetDBTableName. Like the other update plugins, it caches its
 * ID and release date on first read. Its single ALTER TABLE statement is reduced to a bool result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00090 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Add Field Lockings to the MechanicalPositions Table"; }
        }

        public override int SchemaVersion
        {
            get { return 90; }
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

        /// <summary>
        /// MemberwiseClone makes a shallow copy of every instance field, including the cached _Guid
        /// and _ReleaseDateTime. A clone therefore reports the same ID without recomputing it.
        /// </summary>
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

                // GetDBTableName fills the {0} placeholder. Rows that already exist get Lockings 0
                // from the column default. On a second run the server rejects the statement
                // because the column already exists.
                var query = String.Format("ALTER TABLE {0} ADD Lockings TinyInt NOT NULL DEFAULT 0;",
                    DatabaseUtils.GetDBTableName("MechanicalPositions"));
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
