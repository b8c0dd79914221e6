/*
 * Schema update 29020 removes the stored procedure [remotePDs].[CreateRemotePD]. ApplyUpdate runs
 * that single DROP statement and returns its outcome.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29020 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// MemberwiseClone makes a shallow copy. The class holds only get-only properties, so the
        /// copy behaves like the original.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();

        public override int SchemaVersion => 29020;
        public override string Description => "Remove procedure to create single remote pd";

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29020).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 3, 4);

        /// <summary>
        /// Result blocks until the query task completes, and the bool returned is what
        /// DatabaseUtils.ExecuteNonQuery reports for the DROP.
        /// </summary>
        public override bool ApplyUpdate(object connection) =>

            DatabaseUtils.ExecuteNonQuery(
                connection,
                $"DROP PROCEDURE [remotePDs].[CreateRemotePD]").Result;
    }
}
