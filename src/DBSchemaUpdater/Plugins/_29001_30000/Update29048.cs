/*
 * Adds a non-nullable IsImported flag to Systems as schema update 29048.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29048 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The DEFAULT (0) gives existing rows a value, which lets a NOT NULL column be added to a
        /// table that already holds data.
        /// </summary>
        const string AddIsImportedColumn = @"ALTER TABLE [dbo].[Systems] ADD IsImported BIT NOT NULL DEFAULT (0);";
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29048;

        public override string Description => "Add [Systems].[IsImported]";

        /// <summary>
        /// Returns the helper's result directly after blocking on its task.
        /// </summary>
        public override bool ApplyUpdate(object connection) => DatabaseUtils.ExecuteNonQuery(connection, AddIsImportedColumn).Result;

        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29048).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 3, 4);

        bool IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
