/*
 * Removes the stored procedure SetElectronicProductOptionField from the electronicProducts schema
 * with a single DROP, returning whether it succeeded.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29056 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29056;

        public override string Description => "Drop procedure [electronicProducts].[SetElectronicProductOptionField]";

        public override bool ApplyUpdate(object connection)
        {
            // DROP PROCEDURE without IF EXISTS raises an error when the procedure is absent, so
            // this step relies on the procedure still being present.
            return DatabaseUtils.ExecuteNonQuery(connection,
                "DROP PROCEDURE [electronicProducts].[SetElectronicProductOptionField]").Result;
        }

        /// <summary>
        /// The ID comes from the type's full name string.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29056).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 9, 11);
    }
}
