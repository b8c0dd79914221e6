/*
 * Removes the stored procedure SetElectronicProductListSizeField from the electronicProducts
 * schema with a single DROP, returning whether it succeeded.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29057 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29057;

        public override string Description =>
            "Drop procedure [electronicProducts].[SetElectronicProductListSizeField]";

        public override bool ApplyUpdate(object connection)
        {
            // There is no IF EXISTS guard, so SQL Server reports an error if the procedure has
            // already been removed.
            return DatabaseUtils.ExecuteNonQuery(connection,
                "DROP PROCEDURE [electronicProducts].[SetElectronicProductListSizeField]").Result;
        }

        /// <summary>
        /// The ID comes from this type's full name, which keeps it stable across runs.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(
            GuidUtils.DnsNamespace,
            typeof(Update29057).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 9, 15);
    }
}
