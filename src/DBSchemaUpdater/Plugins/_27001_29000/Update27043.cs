/*
 * Drops the tables HandOutInItems, HandOutInHeaders and KeyHolders, together with whatever the
 * drop commands built for the handOutInItems, handOutInHeaders and keyHolders schemas remove.
 * ApplyUpdate runs four commands on the same connection in a fixed order. It reports success only
 * if each one returns true.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

using DBSchemaUpdater.Utils;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    /// <inheritdoc />
    public class Update27043 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <inheritdoc />
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <inheritdoc />
        public override int SchemaVersion => 27043;
        /// <inheritdoc />
        public override string Description => "Delete not used tables that contain user personal data";

        /// <summary>
        /// Built once per instance from the schema name by DropSchema.CreateDropSchemaCommandFor; a
        /// MemberwiseClone copy reuses the same command text.
        /// </summary>
        private readonly string _dropProceduresAndSchemaUpdateHandOutInItem = DBSessionsSchemaUpdater.Utils.DropSchema.CreateDropSchemaCommandFor("handOutInItems");
        private readonly string _dropProceduresAndSchemaUpdateHandOutInHeaders = DBSessionsSchemaUpdater.Utils.DropSchema.CreateDropSchemaCommandFor("handOutInHeaders");
        private readonly string _dropProceduresAndSchemaKeyHolders = DBSessionsSchemaUpdater.Utils.DropSchema.CreateDropSchemaCommandFor("keyHolders");
        private const string DropNotUsedTablesWithPersonalData = "DROP TABLE HandOutInItems, HandOutInHeaders, KeyHolders";

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            // All stops at the first command that returns false, so the remaining ones are never
            // sent. The table drop comes last and runs only after all three schema commands
            // succeeded.
            return new List<string>()
                       {
                           _dropProceduresAndSchemaUpdateHandOutInItem,
                           _dropProceduresAndSchemaUpdateHandOutInHeaders,
                           _dropProceduresAndSchemaKeyHolders,
                           DropNotUsedTablesWithPersonalData
                       }.All(command => DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, command).Result);
        }

        /// <inheritdoc />
        public override System.Guid ID { get; } = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, typeof(Update27043).ToString());
        /// <inheritdoc />
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 17, 0, 0, 0, System.DateTimeKind.Unspecified);
	}
}
