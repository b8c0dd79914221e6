/*
 * Drops two customers-schema stored procedures. One DROP PROCEDURE statement is formatted per
 * name, and they run in array order; the update succeeds only if both succeed.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29041 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29041).ToString());
        public override int SchemaVersion => 29041;
        public override DateTime ReleaseDateTime => new DateTime(2020, 1, 24);
        public override string Description => "Drop procedures [customers].[GetCustomersRange] and [customers].[GetCustomersFilterRange].";

        /// <summary>
        /// Static and therefore shared by every instance and clone; the array order is the
        /// execution order.
        /// </summary>
        private static readonly string[] Procedures = { "[customers].[GetCustomersRange]", "[customers].[GetCustomersFilterRange]" };
        private const string Pattern = "DROP PROCEDURE {0}";

        public override bool ApplyUpdate(object connection)
        {
            // Each name runs as its own statement, and All stops at the first false result. If the
            // first drop fails, the second is never attempted.
            return Procedures
                .All(p => DatabaseUtils.ExecuteNonQuery(connection, string.Format(Pattern, p)).Result);
        }

        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
