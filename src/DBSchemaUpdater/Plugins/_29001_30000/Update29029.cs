/*
 * Adds primary key constraints to three tables. It fills one ALTER TABLE template per table and
 * runs the statements in order on the given connection. The update succeeds only when every
 * statement does.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29029 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29029).ToString());
        public override int SchemaVersion => 29029;
        public override DateTime ReleaseDateTime => new DateTime(2019, 8, 28);
        public override string Description => "Add Primary keys to tables [Customers], [customersForInstallation], [MechanicalPositions]";

        /// <summary>
        /// {0} is the table name and appears in both the table and the constraint name; {1} is the
        /// key column list. For example, "Customers" with "[ID]" gives ALTER TABLE [Customers] ADD
        /// CONSTRAINT PK_Customers PRIMARY KEY ([ID]).
        /// </summary>
        private const string CreatePrimaryKeyPattern = "ALTER TABLE [{0}] ADD CONSTRAINT PK_{0} PRIMARY KEY ({1})";
        public override bool ApplyUpdate(object connection)
        {
            // All stops at the first statement whose result is false, so the remaining tables are
            // left unaltered and the method returns false.
            return new[]
            {
                string.Format(CreatePrimaryKeyPattern, "Customers", "[ID]"),
                string.Format(CreatePrimaryKeyPattern, "CustomersForInstallation", "[IDCustomer]"),
                string.Format(CreatePrimaryKeyPattern, "MechanicalPositions", "[ID], [IDSystem], [IDInstallation]")
            }.All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
        }

        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
