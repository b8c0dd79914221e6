/*
 * Adds the same nonclustered index on (InstallationId, SystemId, CylinderId) to KeyAuthorizations
 * and KeyGroupAuthorizations. The SQL is generated from one pattern per table name.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29065 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Each name is substituted into both the index name and the target table of
        /// `IndexPattern`.
        /// </summary>
        private static readonly string[] Tables =
        {
            "KeyAuthorizations", "KeyGroupAuthorizations"
        };

        /// <summary>
        /// {0} appears twice. For "KeyAuthorizations" it yields the index
        /// KeyAuthorizations_IND_InstallationId_SystemId_CylinderId on [dbo].[KeyAuthorizations].
        /// </summary>
        private const string IndexPattern = @"
CREATE NONCLUSTERED INDEX [{0}_IND_InstallationId_SystemId_CylinderId] ON [dbo].[{0}]
(
    [InstallationId] ASC,
    [SystemId] ASC,
    [CylinderId] ASC
)";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29065;

        public override string Description => "Add indices to KeyAuthorizations and KeyGroupAuthorizations";

        public override bool ApplyUpdate(object connection)
        {
            // Formats and executes one index per table in array order, and stops at the first
            // failure, so the second index is skipped if the first fails.
            return Tables
                .Select(t => string.Format(IndexPattern, t))
                .All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
        }

        /// <summary>
        /// The ID comes from the type's full name string.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(
            GuidUtils.DnsNamespace,
            typeof(Update29065).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2021, 1, 13);
    }
}
