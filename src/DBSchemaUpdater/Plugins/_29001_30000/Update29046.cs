/*
 * Drops the stored procedure aaKeys.DisableAAKey with one statement and returns its result as the
 * update's outcome.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29046 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone starts with the same ID and applied
        /// state.
        /// </summary>
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29046).ToString());
        public override int SchemaVersion => 29046;
        public override DateTime ReleaseDateTime => new DateTime(2020, 3, 4);
        public override string Description => "Drop procedure aaKeys.DisableAAKey";

        private const string DropProcedure = "DROP PROCEDURE [aaKeys].[DisableAAKey]";
        public override bool ApplyUpdate(object connection)
        {
            // .Result blocks until the drop completes. Without IF EXISTS, SQL Server raises an
            // error if the procedure is already gone.
            return DatabaseUtils.ExecuteNonQuery(connection, DropProcedure).Result;
        }

        /// <summary>
        /// Forwards to the base property, so the interface and base class read and write one shared
        /// Applied flag.
        /// </summary>
        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
