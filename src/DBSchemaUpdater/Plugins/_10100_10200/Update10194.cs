/*
 * Drops five columns from the KeyGroups table in one ALTER TABLE statement, as schema update step
 * 10194. ApplyUpdate checks the connection it is given, runs the statement through DatabaseUtils,
 * blocks until the task finishes and turns the outcome into a bool.
 */
using System;
using System.Linq;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10194 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// Computed on first read from the full type name and cached in _Guid, with default(Guid)
        /// marking the unset state. Renaming the class or moving it to another namespace changes
        /// the string passed to Create.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Drop columns from KeyGroups table"; } }
        public override int SchemaVersion { get { return 10194; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 10, 16); return _ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // All five columns go in one statement, so SQL Server either drops every one of
                // them or drops none. It refuses the drop while any of them still has a default
                // constraint or an index bound to it.
                Task<bool> taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, @"ALTER TABLE KeyGroups DROP COLUMN PublicID1, PublicID2, PublicID3, Pickmarked, Counters_NextElectronicKeyPublicID;");
                taskNonQuery.Wait();
                return taskNonQuery.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
