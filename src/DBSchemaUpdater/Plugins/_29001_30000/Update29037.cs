/*
 * Removes the stored procedure installations.GetInstallationNames with one DROP PROCEDURE
 * statement and returns its result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29037 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29037).ToString());
        public override int SchemaVersion => 29037;
        public override DateTime ReleaseDateTime => new DateTime(2019, 11, 8);
        public override string Description => "Drop procedure [installations].[GetInstallationNames].";

        public override bool ApplyUpdate(object connection)
        {
             // Without an IF EXISTS clause, SQL Server raises an error when the procedure is
             // already gone. .Result waits for the statement to finish.
             return DatabaseUtils.ExecuteNonQuery(connection, "DROP PROCEDURE [installations].[GetInstallationNames]").Result;
        }
        
        /// <summary>
        /// Both explicit interface members forward to the base properties, so a write through the
        /// interface changes the same flag and timestamp the base class exposes.
        /// </summary>
        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
