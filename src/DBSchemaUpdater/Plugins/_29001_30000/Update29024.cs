/*
 * Removes the CreateKeyGroup and CreateElectronicKey stored procedures as schema update 29024,
 * running one DROP PROCEDURE per procedure and returning true only if both report success.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29024 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private const string DropGroups = @"DROP PROCEDURE [keyGroups].[CreateKeyGroup]";
        private const string DropKey = @"DROP PROCEDURE [electronicKeys].[CreateElectronicKey]";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29024;
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29024).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 3, 13);
        public override string Description => "Remove procedure to create electronic key and key group";

        public override bool ApplyUpdate(object connection)
        {
            // All stops at the first statement whose Result is false, so if the key group drop
            // fails, the electronic key procedure is left in place and the update returns false.
            return new[] { DropGroups, DropKey }.All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
        }
    }
}
