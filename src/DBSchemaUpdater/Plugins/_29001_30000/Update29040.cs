/*
 * Removes the stored procedure installations.GetInstallationsRange with one DROP PROCEDURE
 * statement and returns that statement's result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29040 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Computed per instance from the full type name, so the value follows the class name and
        /// namespace, not SchemaVersion.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29040).ToString());
        public override int SchemaVersion => 29040;
        public override DateTime ReleaseDateTime => new DateTime(2019, 11, 27);
        public override string Description => "Drop procedure [installations].[GetInstallationsRange].";

        public override bool ApplyUpdate(object connection)
        {
             // .Result blocks until the statement finishes. Without IF EXISTS, a missing procedure
             // makes SQL Server raise an error.
             return DatabaseUtils.ExecuteNonQuery(connection, "DROP PROCEDURE [installations].[GetInstallationsRange]").Result;
        }

        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
