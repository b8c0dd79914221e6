/*
 * Adds primary keys to Users (ID with IDInstallation) and to BrandingCodes (Code). It then adds a
 * foreign key from Systems.BrandingCode to BrandingCodes.Code. The three statements run in
 * sequence, and the update succeeds only if all do.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29035 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29035).ToString());
        public override int SchemaVersion => 29035;
        public override DateTime ReleaseDateTime => new DateTime(2019, 10, 31);
        public override string Description => "Add primary key constraints to branding codes and users.";

        private const string CreatePrimaryKeyBrandingCode = "ALTER TABLE [dbo].[BrandingCodes] ADD CONSTRAINT PK_BrandingCode PRIMARY KEY ([Code])";
        private const string CreateMultiPrimaryKeyUsers = "ALTER TABLE [dbo].[Users] ADD CONSTRAINT PK_User PRIMARY KEY ([ID], [IDInstallation])";

        /// <summary>
        /// SQL Server needs a primary key or unique constraint on the referenced column, so this
        /// must follow CreatePrimaryKeyBrandingCode. It also fails if any Systems row has a
        /// non-null BrandingCode that is absent from BrandingCodes.
        /// </summary>
        private const string CreateForeignKeySystem = "ALTER TABLE [dbo].[Systems] ADD CONSTRAINT FK_BrandingCode FOREIGN KEY ([BrandingCode]) REFERENCES [dbo].[BrandingCodes] ([Code])";

        public override bool ApplyUpdate(object connection)
        {
            // All halts at the first false result, so a failed Users key skips both BrandingCodes
            // statements.
            return new[]
            {
                CreateMultiPrimaryKeyUsers,
                CreatePrimaryKeyBrandingCode,
                CreateForeignKeySystem
            }.All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
        }

        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
