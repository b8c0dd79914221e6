/*
 * Removes the stored procedure DeleteKeyGroupByID from the keyGroups schema with a single DROP
 * statement.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29064 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// There is no IF EXISTS guard, so SQL Server reports an error if the procedure is already
        /// gone.
        /// </summary>
        private const string Sql = "DROP PROCEDURE [keyGroups].[DeleteKeyGroupByID]";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29064;

        public override string Description => "Drop procedure DeleteKeyGroupByID";

        public override bool ApplyUpdate(object connection)
        {
            // Returns the single statement's result.
            return DatabaseUtils.ExecuteNonQuery(connection, Sql).Result;
        }

        /// <summary>
        /// The ID comes from this type's full name, so it is the same on every run.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(
            GuidUtils.DnsNamespace,
            typeof(Update29064).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 12, 10);
    }
}
