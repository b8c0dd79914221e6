
/*
 * Adds a non-nullable bit column StopProcessing to the Customers table. A named default of false
 * lets SQL Server fill the new column for rows already in the table. ApplyUpdate runs the single
 * ALTER TABLE and returns whatever ExecuteNonQuery reports, with no readiness check on the
 * connection.
 */
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    public class Update27033 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27033;

        public override string Description => "Add column [StopProcessing] to [Customers] table";

        public override bool ApplyUpdate(object connection) {
            return DatabaseUtils.ExecuteNonQuery(connection, ChangeCustomerTable).Result;
        }

        /// <summary>
        /// The string 'FALSE' converts to 0 for a bit column. Naming the constraint lets later
        /// scripts drop it by name. A second run fails because the column already exists.
        /// </summary>
        private const string ChangeCustomerTable = @"
        ALTER TABLE
        [Customers]
        ADD [StopProcessing] BIT NOT NULL 
        CONSTRAINT Customers_StopProcessing_Default DEFAULT 'FALSE'";
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27033).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 3, 28);
        public IDatabaseUpdatePlugin Clone() {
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
