/*
 * Adds the nullable column OldUsername, nchar(50) like the usernames handled elsewhere, to
 * dbo.Users. [gdpr].[StopProcessingUser] keeps a user's real username there while the visible one
 * is anonymized.
 */
using System;
using System.Data.SqlClient;

using DBSchemaUpdater.Utils;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    /// <inheritdoc />
    public class Update27050 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <inheritdoc />
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <inheritdoc />
        public override int SchemaVersion => 27050;
        /// <inheritdoc />
        public override string Description => "ALTER TABLE dbo.Users ADD OldUsername";

        /// <summary>
        /// The default constraint gets the explicit name Users_OldUsername_Default, so a later
        /// script can drop it by that name. Existing rows receive NULL.
        /// </summary>
        private const string AlterTableSql = @"
ALTER TABLE dbo.Users
ADD OldUsername nchar(50) NULL
CONSTRAINT Users_OldUsername_Default DEFAULT NULL";

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, AlterTableSql).Result;
        }

        /// <inheritdoc />
        public override System.Guid ID { get; } = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, typeof(Update27050).ToString());
        /// <inheritdoc />
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 20, 0, 0, 0, System.DateTimeKind.Unspecified);
	}
}
