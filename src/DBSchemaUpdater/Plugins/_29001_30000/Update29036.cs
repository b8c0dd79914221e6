/*
 * Makes Systems.IDCustomer nullable with one ALTER COLUMN statement, whose result is the update's
 * outcome.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29036 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Computed per instance from the full type name, namespace included, so renaming or moving
        /// the class changes the input to GuidUtils.Create.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29036).ToString());
        public override int SchemaVersion => 29036;
        public override DateTime ReleaseDateTime => new DateTime(2019, 11, 8);
        public override string Description => "Alter System table.Change IdCustomer to nullable.";

        public override bool ApplyUpdate(object connection)
        {
             // ALTER COLUMN needs the type restated as INT; only nullability changes, and existing
             // values stay.
             return DatabaseUtils.ExecuteNonQuery(connection, "ALTER TABLE [dbo].[Systems] ALTER COLUMN [IDCustomer] INT NULL").Result;
        }

        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
