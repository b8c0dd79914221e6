/*
 * Adds a foreign key from ElectronicKeys (IDInstallation, IDSystem, IDKeyGroup) to the KeyGroups
 * composite key in one statement.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29063 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// New constraints are checked against existing data by default. Any key whose IDKeyGroup
        /// has no matching KeyGroups row in the same installation and system makes this fail. Rows
        /// with a NULL IDKeyGroup are not checked.
        /// </summary>
        private const string Sql =
            @"
ALTER TABLE ElectronicKeys
ADD CONSTRAINT FK_ElectronicKeys_KeyGroups
FOREIGN KEY (IDInstallation, IDSystem, IDKeyGroup) REFERENCES KeyGroups(IDInstallation, IDSystem, ID);
";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29063;

        public override string Description => "Create FK_ElectronicKeys_KeyGroups";

        public override bool ApplyUpdate(object connection)
        {
            // Returns the single statement's result.
            return DatabaseUtils.ExecuteNonQuery(connection, Sql).Result;
        }

        /// <summary>
        /// The ID comes from the type's full name string.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(
            GuidUtils.DnsNamespace,
            typeof(Update29063).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 11, 10);
    }
}
