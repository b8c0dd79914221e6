/*
 * Removes the CustomersForInstallation schema and table, then five customer and system procedures,
 * as schema update 29049. A local Execute helper runs each statement, and the procedure drops are
 * attempted only after the schema and table drops have both succeeded.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Linq;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29049 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private const string CustomersForInstallationSchemaName = "CustomersForInstallation";
        /// <summary>
        /// Built once at type initialisation by a helper that produces the schema drop command for
        /// this name.
        /// </summary>
        private static readonly string DropProceduresAndSchemaOfCustomersForInstallation =
            DBSessionsSchemaUpdater.Utils.DropSchema.CreateDropSchemaCommandFor(CustomersForInstallationSchemaName);
        private static readonly string DropCustomersForInstallationTable = "DROP TABLE CustomersForInstallation";

        /// <summary>
        /// Entries already carry schema and brackets, so each becomes, for example, DROP PROCEDURE
        /// [systems].[CreateSystem].
        /// </summary>
        private static readonly string[] ProceduresToDrop = new string[]
        {
            "[systems].[CreateSystem]",
            "[customers].[UpdateCustomerByID]",
            "[customers].[CreateCustomer]",
            "[customers].[DeleteCustomerByGUID]",
            "[customers].[GetIfExistsCustomerByGUID]"
        };

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29049;

        public override string Description => "Drop CustomersForInstallation. Drop procedures " + string.Join(", ", ProceduresToDrop);

        /// <summary>
        /// The local function captures the connection so every step uses the same one and blocks on
        /// each result. Either first step failing returns false, and the loop returns false at the
        /// first failed procedure drop, leaving any later procedures in place.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            bool Execute(string sql) => DatabaseUtils.ExecuteNonQuery(connection, sql).Result;
            if (Execute(DropProceduresAndSchemaOfCustomersForInstallation)
                && Execute(DropCustomersForInstallationTable))
            {
                foreach (var procedureScript in ProceduresToDrop.Select(procedure => $"DROP PROCEDURE {procedure}"))
                {
                    if (!Execute(procedureScript))
                        return false;
                }

                return true;
            }

            return false;
        }

        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29049).ToString());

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
