
/*
 * Creates an empty database schema named gdpr with one statement and returns ExecuteNonQuery's
 * result. CREATE SCHEMA must be the only statement in its batch, so it is sent alone. A second run
 * fails because the schema then already exists.
 */
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    public class Update27038 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27038;

        public override string Description => "Create gdpr schema";

        public override bool ApplyUpdate(object connection) {
            return DatabaseUtils.ExecuteNonQuery(connection, CreateSchemaSql).Result;
        }

        private const string CreateSchemaSql = "CREATE SCHEMA gdpr";
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27038).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 11);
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
