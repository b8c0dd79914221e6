/*
 * Schema update 29022 gives KeyGroups a nonclustered primary key over IDInstallation, IDSystem and
 * ID. It runs as one ALTER TABLE statement, and ApplyUpdate returns whether that statement
 * succeeded.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29022 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// SQL Server rejects this constraint if existing rows repeat a combination of the three
        /// columns. Update 29025 later adds a foreign key FK_KeyGroupAuthorizations_KeyGroups
        /// referencing these same columns, which SQL Server accepts only against a primary key or
        /// unique constraint.
        /// </summary>
        private const string AddPrimaryKey =
            "ALTER TABLE [dbo].[KeyGroups] ADD CONSTRAINT [PK_KeyGroups] PRIMARY KEY NONCLUSTERED " +
            "([IDInstallation], [IDSystem], [ID])";

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();

        public override int SchemaVersion => 29022;
        public override string Description => "Add primary key to KeyGroups table";

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29022).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 3, 6);

        /// <summary>
        /// Result blocks until the statement's task completes.
        /// </summary>
        public override bool ApplyUpdate(object connection) =>

            DatabaseUtils.ExecuteNonQuery(
                connection,
                AddPrimaryKey).Result;
    }
}
