/*
 * Adds a primary key over IDInstallation and IDSystem to the SystemCounters table as schema update
 * 29019, running one ALTER TABLE through DatabaseUtils and returning its boolean result.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    /// <summary>
    /// Update 29.019, Add primary key to System Counters
    /// </summary>
    public class Update29019 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The statement fails if any two existing rows share an IDInstallation and IDSystem pair,
        /// or if either column still allows NULL.
        /// </summary>
        private const string AddPrimaryKey = @"ALTER TABLE [dbo].[SystemCounters] ADD  CONSTRAINT [PK_SystemCounters] PRIMARY KEY ([IDInstallation],[IDSystem])";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29019;
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29019).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 3, 1);
        public override string Description => "Add primary key to system counters";

        public override bool ApplyUpdate(object connection)
        {
            // Blocks on the task's Result, so the update finishes before ApplyUpdate returns.
            return DatabaseUtils.ExecuteNonQuery(connection, AddPrimaryKey).Result;
        }
    }
}
