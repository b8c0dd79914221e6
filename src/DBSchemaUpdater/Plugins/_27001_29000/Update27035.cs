
/*
 * Adds a non-nullable bit column StopProcessing to dbo.Users with a named default of false, so
 * existing user rows get 0. ApplyUpdate sends that one statement and returns ExecuteNonQuery's
 * result, with no readiness check on the connection.
 */
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    public class Update27035 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27035;

        public override string Description => "Add column [StopProcessing] to [Users] table";

        public override bool ApplyUpdate(object connection) {
            return DatabaseUtils.ExecuteNonQuery(connection, ChangeUserTable).Result;
        }

        /// <summary>
        /// The constraint name has to differ from every other constraint in the same schema, which
        /// is why it is not reused from the Customers update. A repeated run fails because the
        /// column already exists.
        /// </summary>
        private const string ChangeUserTable = @"
        ALTER TABLE
        [dbo].[Users]
        ADD [StopProcessing] BIT NOT NULL
        CONSTRAINT Users_StopProcessing_Default DEFAULT 'FALSE'";
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27035).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 10);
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
