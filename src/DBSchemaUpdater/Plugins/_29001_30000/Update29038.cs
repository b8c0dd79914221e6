/*
 * Drops three ToProgram stored procedures, one each from the electronicKeys, cKeys and remotePDs
 * schemas, in a single comma-separated DROP PROCEDURE statement.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29038 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// MemberwiseClone yields a shallow copy that keeps this instance's ID and applied state.
        /// </summary>
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29038).ToString());
        public override int SchemaVersion => 29038;
        public override DateTime ReleaseDateTime => new DateTime(2019, 11, 25);
        public override string Description => "Drop procedures to get elements to program.";

        public override bool ApplyUpdate(object connection)
        {
             // Because all three names share one statement, a single boolean covers the whole
             // list. The trailing space inside the string does not affect SQL Server.
             return DatabaseUtils.ExecuteNonQuery(connection, "DROP PROCEDURE [electronicKeys].[GetElectronicKeysToProgram], [cKeys].[GetCKeysToProgram], [remotePDs].[GetRemotePDsToProgram] ").Result;
        }

        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
