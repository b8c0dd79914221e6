/*
 * Removes the IDInstallation and Guid columns from Customers as schema update 29043, then rebuilds
 * the primary key on ID alone and drops a customer restore procedure. The statements are fixed
 * strings, two of them produced once by a helper, and ApplyUpdate runs them in one ordered
 * sequence that stops at the first failure.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Linq;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29043 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The index covering ID and IDInstallation is dropped before the column drop, since a
        /// column still referenced by an index cannot be removed.
        /// </summary>
        private const string DropIndexOnIdAndIdInstallation = @"DROP INDEX [Customer_IND_ID_IDInstallation] ON [dbo].[Customers];";
        private const string DropPrimaryKey = @"ALTER TABLE [dbo].[Customers] DROP CONSTRAINT [PK_Customers];";
        private const string RecreatePrimaryKey = @"ALTER TABLE [dbo].[Customers] ADD  CONSTRAINT [PK_Customers] PRIMARY KEY CLUSTERED([ID]);";
        /// <summary>
        /// Built once when the type is initialised; these per-column constraint drops run first so
        /// the columns are free of constraints when they are removed.
        /// </summary>
        private static readonly string DropConstraintsForIdInstallation = DropConstraints.CreateDropConstraintsFor("Customers", "IDInstallation");
        private static readonly string DropConstraintsForGuid = DropConstraints.CreateDropConstraintsFor("Customers", "Guid");
        private const string DropColumns = @"ALTER TABLE [dbo].[Customers] DROP COLUMN [IDInstallation], [Guid];";
        /// <summary>
        /// Guarded by OBJECT_ID, so this step succeeds whether or not the procedure exists.
        /// </summary>
        private const string DropProcedureRestoreCustomer = @"IF OBJECT_ID('[customers].[RestoreCustomerFromBackup]') IS NOT NULL DROP PROCEDURE [customers].[RestoreCustomerFromBackup]";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29043;

        public override string Description => "Drop [Customers].[IDInstallation] and [Customers].[Guid]";

        /// <summary>
        /// Order matters: constraints, then the index, then the primary key, then the columns, and
        /// only after that the key is recreated as a clustered key on ID. All short-circuits, so
        /// once one statement returns false the remaining ones are not run and the earlier changes
        /// stay in place.
        /// </summary>
        public override bool ApplyUpdate(object connection)
            => new[]
                {
                    DropConstraintsForIdInstallation,
                    DropConstraintsForGuid,
                    DropIndexOnIdAndIdInstallation,
                    DropPrimaryKey,
                    DropColumns,
                    RecreatePrimaryKey,
                    DropProcedureRestoreCustomer
                }
                .All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);

        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29043).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 3, 4);

        bool IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
