/*
 * Drops six dbo tables and six procedures from the secureDatabaseConnections and companyData
 * schemas as schema update 29044. DropObject turns each name into an existence-guarded drop
 * statement, and ApplyUpdate chains the procedure statements ahead of the table statements,
 * running them in that order until one fails.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29044 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Procedure names only; the schema is supplied separately when the statements are built.
        /// </summary>
        private static readonly string[] SecureDatabaseConnectionsProcedures = new string[] {
            "CreateConnection",
            "DeleteConnection",
            "GetConnectionByAACompanyCode",
            "UpdateConnection",
        };
        private static readonly string[] CompanyDataProcedures = new string[] {
            "GetCompanyDataByIDInstallation",
            "SetCompanyData",
        };
        /// <summary>
        /// Tables are dropped in array order, and the same array also feeds the Description text.
        /// </summary>
        private static readonly string[] Tables = new string[] {
            "CompanyData",
            "PickedFields",
            "SystemsForKeyholder",
            "DefaultSelections",
            "Enrolments",
            "SystemsForUser"
        };

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29044;

        public override string Description => "Delete tables " + string.Join(",", Tables) + " and related procedures.";

        /// <summary>
        /// The sequences are lazy, so each statement is built just before it runs, and All stops at
        /// the first false result without running later drops.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            return DropProcedures("secureDatabaseConnections", SecureDatabaseConnectionsProcedures)
                .Concat(DropProcedures("companyData", CompanyDataProcedures))
                .Concat(DropTables())
                .All(x => DatabaseUtils.ExecuteNonQuery(connection, x).Result);
        }

        private static IEnumerable<string> DropTables() => DropObject(Tables, "dbo", "TABLE");

        private static IEnumerable<string> DropProcedures(string schemaName, IEnumerable<string> procedureNames) =>
            DropObject(procedureNames, schemaName, "PROCEDURE");

        /// <summary>
        /// Each name yields a guarded statement, for example "Enrolments" with schema "dbo" and
        /// type "TABLE" gives IF OBJECT_ID('[dbo].[Enrolments]') IS NOT NULL DROP TABLE
        /// [dbo].[Enrolments], so an already missing object is skipped without error.
        /// </summary>
        private static IEnumerable<string> DropObject(IEnumerable<string> names, string schema, string objectType) =>
            names.Select(x => $@"IF OBJECT_ID('[{schema}].[{x}]') IS NOT NULL DROP " + $"{objectType} " + $"[{schema}].[{x}]");

        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29044).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 2, 28);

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
