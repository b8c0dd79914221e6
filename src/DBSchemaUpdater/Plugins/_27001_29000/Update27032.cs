/*
 * Fills in an activation code for each system row whose ActivationCodeRandomPart is null or empty.
 * ApplyUpdate reads those rows along with the AACompanyCode of each row's installation.
 * GetActivationCode derives a code for each row, and GetActivationCodeCommand turns it into one
 * UPDATE per row. Every database call is waited on synchronously through Result.
 */
using System.Collections.Generic;


using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using Utilities;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    public class Update27032 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27032;

        public override string Description => "Generate activation code for systems created without it";

        public override bool ApplyUpdate(object connection) {
            // When the connection isn't ready, this returns false before reading or writing
            // anything.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                return false;
            }

            List<Dictionary<string, object>> systemsQueryResult = DatabaseUtils.ExecuteQuery(connection, SelectSystems).Result;

            // Starts as true, so a query that finds no rows reports success without running any
            // UPDATE.
            bool result = true;
            foreach (Dictionary<string, object> system in systemsQueryResult) {
                string generateActivationCodeCommand = GetActivationCodeCommand(GetActivationCode(system), system);
                // The &= keeps the loop going after a failed UPDATE, so every row is still
                // attempted, but one failure makes the whole update return false.
                result &= DatabaseUtils.ExecuteNonQuery(connection, generateActivationCodeCommand).Result;
            }

            return result;
        }

        /// <summary>
        /// The INNER JOIN drops systems whose IDInstallation has no matching Installations row, so
        /// such systems are left without a code.
        /// </summary>
        private const string SelectSystems = @"
       SELECT 
       [Systems].[ID]
      ,[Systems].[SystemNo]
      ,[Installations].[AACompanyCode]
       FROM [dbo].[Systems]
	   INNER JOIN [dbo].[Installations] on [Systems].[IDInstallation] = [Installations].[ID]
       WHERE [Systems].[ActivationCodeRandomPart] is NULL OR [Systems].[ActivationCodeRandomPart] = ''";

        private static string GetActivationCode(Dictionary<string, object> system) {
            // Unboxing with (byte) only works when the stored object is exactly a boxed byte; any
            // other type throws InvalidCastException and ends the loop.
            byte companyCode = (byte) system["AACompanyCode"];
            // The system number is trimmed before generation, so padding spaces never reach the
            // code.
            string systemNo = system["SystemNo"].ToString().Trim();
            return EntityActivationCodeGenerator.GenerateActivationCode(companyCode, systemNo);
        }
        
        private static string GetActivationCodeCommand(string activationCode, IReadOnlyDictionary<string, object> system) {
            // Single quotes are doubled before the values go inside the literals, so O'Neil is
            // written as O''Neil.
            return $"UPDATE [dbo].[Systems] SET [ActivationCodeRandomPart] = '{EscapeSqlString(activationCode)}' WHERE [SystemNo] = '{EscapeSqlString(system["SystemNo"]?.ToString())}'";
        }

        private static string EscapeSqlString(string value) {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Computed from the DNS namespace value and the type's full name, so renaming or moving
        /// the class changes this ID.
        /// </summary>
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27032).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 3, 5);

        public IDatabaseUpdatePlugin Clone() {
            // MemberwiseClone makes a shallow copy, so reference-type fields are shared between
            // the original and the clone.
            return (IDatabaseUpdatePlugin) base.MemberwiseClone();
        }

        bool IDatabaseUpdatePlugin.Applied {
            get => base.Applied;
            set => base.Applied = value;
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
