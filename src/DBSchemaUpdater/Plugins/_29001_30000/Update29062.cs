/*
 * Creates two authorization tables of identical shape, CylinderGroupAuthorizations keyed by KeyId
 * and GroupsAuthorizations keyed by KeyGroupId. Each is built from the same format patterns.
 * `Queries` yields each table's CREATE followed by its constraint batch. `ApplyUpdate` consumes
 * the queries lazily through `All`, so after a failure the remaining queries are neither formatted
 * nor executed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29062 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private const string CylinderGroupAuthorizations = "CylinderGroupAuthorizations";
        private const string GroupsAuthorizations = "GroupsAuthorizations";
        private const string KeyId = "KeyId";
        private const string KeyGroupId = "KeyGroupId";

        /// <summary>
        /// {0} is the table name and {1} is the id column. The clustered key leads with the id
        /// column, then CylinderGroupId, InstallationId and SystemId. SideBAccess allows NULL, but
        /// SideAAccess does not.
        /// </summary>
        private const string CreateTablePattern =
            @"
CREATE TABLE [dbo].[{0}](
    [InstallationId] [int] NOT NULL,
    [SystemId] [int] NOT NULL,
    [{1}] [int] NOT NULL,
    [CylinderGroupId] [int] NOT NULL,
    [SideAAccess] [tinyint] NOT NULL,
    [SideBAccess] [tinyint] NULL,
CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED
(
    [{1}] ASC,
    [CylinderGroupId] ASC,
    [InstallationId] ASC,
    [SystemId] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]";

        /// <summary>
        /// {0} is the table, {1} the id column and {2} the referenced table. For example,
        /// ("CylinderGroupAuthorizations", "KeyId", "ElectronicKeys") yields
        /// FK_CylinderGroupAuthorizations_ElectronicKeys on (InstallationId, SystemId, KeyId). The
        /// Systems key lists SystemId first to pair with Systems (ID, IDInstallation). All three
        /// constraints go out as one batch.
        /// </summary>
        private const string ConstraintsPattern =
            @"
        ALTER TABLE [dbo].[{0}]  WITH CHECK ADD  CONSTRAINT [FK_{0}_CylinderGroups] FOREIGN KEY([InstallationId], [SystemId], [CylinderGroupId])
REFERENCES [dbo].[CylinderGroups] ([IDInstallation], [IDSystem], [ID])

ALTER TABLE [dbo].[{0}] CHECK CONSTRAINT [FK_{0}_CylinderGroups]

ALTER TABLE [dbo].[{0}]  WITH CHECK ADD  CONSTRAINT [FK_{0}_{2}] FOREIGN KEY([InstallationId], [SystemId], [{1}])
REFERENCES [dbo].[{2}] ([IDInstallation], [IDSystem], [ID])

ALTER TABLE [dbo].[{0}] CHECK CONSTRAINT [FK_{0}_{2}]

ALTER TABLE [dbo].[{0}]  WITH CHECK ADD  CONSTRAINT [FK_{0}_Systems] FOREIGN KEY([SystemId], [InstallationId])
REFERENCES [dbo].[Systems] ([ID], [IDInstallation])

ALTER TABLE [dbo].[{0}] CHECK CONSTRAINT [FK_{0}_Systems]
";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29062;

        public override string Description => "Create CylinderGroupAuthorizations and GroupsAuthorizations tables";

        public override bool ApplyUpdate(object connection)
        {
            // Each query runs and completes before the next one is produced.
            return Queries().All(q => DatabaseUtils.ExecuteNonQuery(connection, q).Result);
        }

        /// <summary>
        /// A table must be created before its constraints, because the ALTER statements target it.
        /// </summary>
        private IEnumerable<string> Queries()
        {
            // The first table references ElectronicKeys through KeyId.
            yield return CreateTable(CylinderGroupAuthorizations, KeyId);
            yield return CreateConstraint(CylinderGroupAuthorizations, KeyId, "ElectronicKeys");
            // The second table references KeyGroups through KeyGroupId.
            yield return CreateTable(GroupsAuthorizations, KeyGroupId);
            yield return CreateConstraint(GroupsAuthorizations, KeyGroupId, "KeyGroups");
        }

        /// <summary>
        /// Fills only {0} and {1} of `CreateTablePattern`.
        /// </summary>
        private static string CreateTable(string table, string idColumn)
        {
            return string.Format(CreateTablePattern, table, idColumn);
        }

        /// <summary>
        /// The three arguments fill {0}, {1} and {2} of `ConstraintsPattern`.
        /// </summary>
        private static string CreateConstraint(string table, string idColumn, string referencedTable)
        {
            return string.Format(ConstraintsPattern, table, idColumn, referencedTable);
        }

        /// <summary>
        /// The ID comes from the type's full name string.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(
            GuidUtils.DnsNamespace,
            typeof(Update29062).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 10, 19);
    }
}
