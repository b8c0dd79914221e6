/*
 * Adds a UNIQUE constraint named Unique_SystemNo on Systems.SystemNo in one statement, and returns
 * that execution's result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    // ReSharper disable once InconsistentNaming
    public class Update29054: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29054;

        public override string Description =>
            "Add unique SystemNo constraint on Systems";

        public override bool ApplyUpdate(object connection)
        {
            // SQL Server refuses to add this constraint if existing Systems rows already share a
            // SystemNo, so duplicates must be resolved before this update runs.
            return DatabaseUtils.ExecuteNonQuery(connection, "ALTER TABLE [dbo].[Systems] ADD CONSTRAINT Unique_SystemNo UNIQUE ([SystemNo])").Result;
        }

        /// <summary>
        /// The name input is the type's full name string.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(
            GuidUtils.DnsNamespace,
            typeof(Update29054).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 5, 6);
    }
}
