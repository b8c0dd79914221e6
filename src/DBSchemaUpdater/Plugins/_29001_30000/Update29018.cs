/*
 * A single schema step, version 29018, that changes dbo.SystemCounters so NextIDCylinder becomes a
 * non-nullable int; ApplyUpdate runs that one statement on the connection it is given.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29018 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private const string Alter =
            "ALTER TABLE dbo.SystemCounters ALTER COLUMN NextIDCylinder int not null";

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override int SchemaVersion => 29018;

        public override string Description => "Make NextIDCylinder not null";

        /// <summary>
        /// Waits on Result synchronously; SQL Server rejects this ALTER if any existing row still
        /// holds NULL.
        /// </summary>
        public override bool ApplyUpdate(object connection) => DatabaseUtils.ExecuteNonQuery(connection, Alter).Result;

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29018).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 3, 1);
    }
}
