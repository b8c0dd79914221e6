/*
 * Adds a primary key on IDInstallation to the InstallationCounters table with one ALTER TABLE
 * statement, and returns that statement's result as the update's outcome.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29030 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone carries over this instance's ID and
        /// applied state.
        /// </summary>
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29030).ToString());
        public override int SchemaVersion => 29030;
        public override DateTime ReleaseDateTime => new DateTime(2019, 9, 4);
        public override string Description => "Add Primary keys to tables [InstallationCounters]";

        public override bool ApplyUpdate(object connection)
        {
            // .Result blocks the caller until the statement completes. SQL Server rejects the key
            // if IDInstallation is nullable or holds duplicate values.
            return DatabaseUtils.ExecuteNonQuery(connection, @"ALTER TABLE [InstallationCounters] ADD CONSTRAINT PK_InstallationCounters PRIMARY KEY ([IDInstallation])").Result;
        }

        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
