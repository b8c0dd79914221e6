/*
 * Adds a nullable ExternalId column and a filtered unique index to each table in Tables, as schema
 * step 29001. ApplyUpdate builds two batches from the shared Tables list, one of ALTER TABLE
 * statements and one of CREATE INDEX statements. The column batch runs first because each index is
 * declared on the new column.
 */
using System;
using System.Collections.Generic;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System.Linq;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29001 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public Update29001() : base()
        {
        }

        public override int SchemaVersion { get; } = 29001;

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29001).ToString());

        public override string Description { get; } = "Add ExternalId column to tables: " + string.Join(", ", Tables);

        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 8, 13);

        static readonly IEnumerable<string> Tables = new[] { "KeyGroups", "ElectronicKeys", "Cylinders", "RemotePDs", "CKeys" };

        public override bool ApplyUpdate(object connection)
        {
            var addColumnCommand = string.Join(Environment.NewLine, Tables.Select(GetAddColumnSql));
            // The index batch is built here but sent only after the column batch succeeds.
            var createIndexCommand = string.Join(Environment.NewLine, Tables.Select(GetCreateIndexSql));

            // The && short-circuits, so if adding the columns returns false the index batch is
            // never sent; .Result blocks until each call finishes.
            return DatabaseUtils.ExecuteNonQuery(connection, addColumnCommand).Result &&
                DatabaseUtils.ExecuteNonQuery(connection, createIndexCommand).Result;
        }

        string GetAddColumnSql(string tableName)
        {
            return "ALTER TABLE dbo." + tableName + " ADD ExternalId nvarchar(100);";
        }

        string GetCreateIndexSql(string tableName)
        {
            // The WHERE filter enforces uniqueness only among rows with a non-null ExternalId, so
            // any number of rows per installation and system may keep NULL. The name UQ_ExternalId
            // repeats on every table, which SQL Server accepts because index names are scoped to
            // their table.
            return "CREATE UNIQUE INDEX UQ_ExternalId ON dbo." + tableName + " (IDInstallation, IDSystem, ExternalId) WHERE ExternalId IS NOT NULL;";
        }

        /// <summary>
        /// Explicit interface members forward to the base class state, so both views of the object
        /// share one flag and timestamp.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
