/*
 * Adds the integer counter column NextIDCylinderGroup to SystemCounters in one statement.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29059: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29059;

        public override string Description => "Add SystemCounters.NextIDCylinderGroup column";

        public override bool ApplyUpdate(object connection)
        {
            // NOT NULL is allowed on a populated table because of DEFAULT 1: SQL Server fills
            // every existing SystemCounters row with 1.
            return DatabaseUtils.ExecuteNonQuery(connection, "ALTER TABLE SystemCounters ADD NextIDCylinderGroup INT NOT NULL DEFAULT 1").Result;
        }

        /// <summary>
        /// The ID comes from the type's full name string.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(
            GuidUtils.DnsNamespace,
            typeof(Update29059).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 9, 18);
    }
}
