/*
 * Drops a fixed set of stored procedures from several schemas. Their names are joined into a
 * single DROP PROCEDURE statement, which runs on the given connection.
 */
using System;
using System.Collections.Generic;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29031 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// MemberwiseClone is shallow, so a clone shares the same _procedureNames list instance
        /// with the original.
        /// </summary>
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29031).ToString());
        public override int SchemaVersion => 29031;
        public override DateTime ReleaseDateTime => new DateTime(2019, 9, 9);
        public override string Description => "Delete stored procedures to transfer system.";

        /// <summary>
        /// Each name is schema-qualified. The two TransferSystemToReseller entries differ only by
        /// schema, so they name distinct procedures.
        /// </summary>
        private readonly List<string> _procedureNames = new List<string> { "[cKeys].[TransferCKeysToReseller]", "[electronicKeys].[TransferElectronicKeysToReseller]", "[keyGroups].[TransferKeyGroupsToReseller]", "[mechanicalPositions].[TransferMechanicalPositionsToReseller]", "[remotePDs].[TransferRemotePDToReseller]", "[systems].[TransferSystemToReseller]", "[systemCounters].[TransferSystemToReseller]" };

        public override bool ApplyUpdate(object connection)
        {
             // Joining with "," yields "DROP PROCEDURE
             // [cKeys].[TransferCKeysToReseller],[electronicKeys].[...],...", so one boolean
             // reports the outcome for the whole list.
             return DatabaseUtils.ExecuteNonQuery(connection, "DROP PROCEDURE " + string.Join(",", _procedureNames)).Result;
        }

        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
