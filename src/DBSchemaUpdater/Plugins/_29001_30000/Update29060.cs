/*
 * Adds cylinder-group support to the schema. It creates the CylinderGroups table, adds a nullable
 * Cylinders.GroupId column with a foreign key to that table, adds a Systems.CylinderGroupsEnabled
 * flag, and creates an additional-data table for CylinderGroups. `ApplyUpdate` runs these five
 * scripts in array order, and `All` stops at the first failure. The order matters: CylinderGroups
 * must exist before the foreign key that references it, and GroupId must exist before it is
 * constrained.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29060: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Built once, when the type is initialised. The composite primary key (IDInstallation,
        /// IDSystem, ID) makes ID unique only within one installation and system. In each foreign
        /// key, the local fields and the referenced `Fields` are listed in matching order; for
        /// example IDSystem pairs with Systems.ID, and OrderId pairs with Orders.ID. OrderId is
        /// nullable, so a group can exist without an order.
        /// </summary>
        private static readonly string CreateTable =
            SqlTableBuilder.CreateTable("CylinderGroups")

                              .WithColumn("IDInstallation", ColumnType.Int().NotNull())
                              .WithColumn("IDSystem", ColumnType.Int().NotNull())
                              .WithColumn("ID", ColumnType.Int().NotNull())
                              .WithColumn("Name", ColumnType.Nvarchar(100))
                              .WithColumn("CLIQIdentity", ColumnType.Int().NotNull())
                              .WithColumn("Exported", ColumnType.Bit().NotNull())
                              .WithColumn("NextCylinderCliqIdentity", ColumnType.Int().NotNull())
                              .WithColumn("RecordVersion", ColumnType.Int().NotNull())
                              .WithColumn("ExternalId", ColumnType.Nvarchar(100))
                              .WithColumn("OrderId", ColumnType.Int())

                              .WithConstraint("PK_CylinderGroups").PrimaryKey()
                              .WithField("IDInstallation")
                              .WithField("IDSystem")
                              .WithField("ID")

                              .WithConstraint("FK_CylinderGroups_Systems").ForeignKey()
                              .WithField("IDSystem")
                              .WithField("IDInstallation")
                              .References("Systems")
                              .Fields("ID")
                              .Fields("IDInstallation")

                              .WithConstraint("FK_CylinderGroups_OrderId").ForeignKey()
                              .WithField("OrderId")
                              .WithField("IDSystem")
                              .WithField("IDInstallation")
                              .References("Orders")
                              .Fields("ID")
                              .Fields("IDSystem")
                              .Fields("IDInstallation")

                              .Build();

        /// <summary>
        /// DEFAULT 0 fills existing Systems rows with 0, so the feature starts disabled.
        /// </summary>
        private const string CylinderGroupsEnabled = @"
ALTER TABLE Systems ADD CylinderGroupsEnabled bit NOT NULL DEFAULT 0
";

        /// <summary>
        /// Nullable, so existing cylinders are added without a group.
        /// </summary>
        private const string GroupId = @"
ALTER TABLE Cylinders ADD GroupId int NULL
";

        /// <summary>
        /// The column triple matches the CylinderGroups primary key. SQL Server does not check rows
        /// whose GroupId is NULL.
        /// </summary>
        private const string GroupIdForeignKey = @"
ALTER TABLE Cylinders
ADD CONSTRAINT FK_CylinderGroup
FOREIGN KEY (IDInstallation, IDSystem, GroupId) REFERENCES CylinderGroups(IDInstallation, IDSystem, ID)
";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29060;

        public override string Description =>
            "Add cylinder groups table, additional data table, Systems.CylinderGroupsEnabled and Cylinders.GroupId columns";

        public override bool ApplyUpdate(object connection)
        {
            // `GroupIdForeignKey` must come after both `CreateTable` and `GroupId`, because it
            // references the new table and the new column.
            var sqlScripts = new[]
                             {
                                 CreateTable, GroupId, GroupIdForeignKey, CylinderGroupsEnabled,
                                 new AdditionalDataTableBuilder().GetElementTableCommand("CylinderGroups")
                             };

            // `All` executes the scripts in sequence and stops at the first false result.
            return sqlScripts.All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
        }

        /// <summary>
        /// The ID comes from the type's full name string.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(
            GuidUtils.DnsNamespace,
            typeof(Update29060).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 9, 18);
    }
}
