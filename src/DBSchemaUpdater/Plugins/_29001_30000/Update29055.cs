/*
 * Adds a nullable tinyint column, Features_PairingMode, to ElectronicProducts in one statement.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29055 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29055;

        public override string Description => "Add Paring Mode for Electronic Products";

        public override bool ApplyUpdate(object connection)
        {
            // The interpolated constant produces the literal "[dbo].[ElectronicProducts]". Because
            // the column allows NULL, existing rows get NULL and need no default.
            return DatabaseUtils.ExecuteNonQuery(connection,
                    $"ALTER TABLE [dbo].[{"ElectronicProducts"}] ADD Features_PairingMode tinyint NULL").Result;
        }

        /// <summary>
        /// The ID comes from the type's full name, so it is the same on every run.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29055).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 9, 9);
    }
}
