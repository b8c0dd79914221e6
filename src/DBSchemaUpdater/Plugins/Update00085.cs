/*
 * Adds a non-null bit column HasKeyGroups to the MechanicalPositions table as schema step 85. The
 * plugin caches its ID the first time it is read and returns a fixed description, version and
 * release date. ApplyUpdate runs a single ALTER TABLE on the supplied connection through
 * DatabaseUtils. It reports the outcome only as a bool.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00085 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdatePluginCreator

        /// <summary>
        /// A zero Guid means the ID has not been computed yet. The ID getter fills this field on
        /// first read from the runtime type's full name, so renaming the class or namespace changes
        /// the input to GuidUtils.Create.
        /// </summary>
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
            get { return "Add Fields HasKeyGroups to the MechanicalPositions Table"; }
        }

        public override int SchemaVersion
        {
            get { return 85; }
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

                // DEFAULT 0 lets a NOT NULL column be added to a table that already has rows;
                // those rows are filled with 0. The table name is written literally here instead
                // of going through GetDBTableName.
                var query = String.Format("ALTER TABLE MechanicalPositions ADD HasKeyGroups Bit NOT NULL DEFAULT 0;");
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
