/*
 * Adds a nullable uniqueidentifier column ExternalId to dbo.Systems as schema version 29007, then
 * protects it with a unique index scoped per installation. ApplyUpdate runs the column and index
 * statements in that order on one connection and reports success only when both succeed.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    class Update29007 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        const string AddColumn = "ALTER TABLE dbo.Systems ADD ExternalId uniqueidentifier;";

        /// <summary>
        /// The filter WHERE ExternalId IS NOT NULL lets any number of rows keep a null ExternalId,
        /// while each non-null value must be unique within its IDInstallation.
        /// </summary>
        const string CreateIndex =
            "CREATE UNIQUE INDEX UQ_ExternalId ON dbo.Systems (IDInstallation, ExternalId) WHERE ExternalId IS NOT NULL;";


        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion
        {
            get { return 29007; }
        }

        public override string Description
        {
            get { return "Add ExternalId column to Systems table"; }
        }

        public override bool ApplyUpdate(object connection)
        {
            var addColumn = DatabaseUtils.ExecuteNonQuery(connection, AddColumn);
            // The && short-circuits, so the index statement runs only after the column was added;
            // the index cannot be built on a missing column.
            return addColumn.Result && DatabaseUtils.ExecuteNonQuery(connection, CreateIndex).Result;
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29007).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 09, 17);

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }
    }
}
