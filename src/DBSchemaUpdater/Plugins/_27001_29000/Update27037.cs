
/*
 * Redefines users.GetAllUsersByInstallation so that it skips users whose StopProcessing flag is
 * set, as well as deleted ones. The body reads the StopProcessing column added to dbo.Users, so
 * that column must exist before this update runs. ApplyUpdate returns ExecuteNonQuery's result.
 */
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    public class Update27037 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27037;

        public override string Description => "Filter out users with StopProcessing from GetAllUsersByInstallation";

        public override bool ApplyUpdate(object connection) {
            return DatabaseUtils.ExecuteNonQuery(connection, AlterProcedureSql).Result;
        }

        private const string AlterProcedureSql = @"
ALTER PROCEDURE [users].[GetAllUsersByInstallation]
    @IDInstallation int = 0
AS
BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.Users WHERE IDInstallation = @IDInstallation AND Deleted = 0 AND StopProcessing = 0 ORDER BY dbo.Users.ID;
END;";
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27037).ToString());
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
