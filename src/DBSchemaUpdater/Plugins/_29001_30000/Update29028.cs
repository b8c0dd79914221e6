/*
 * Creates an index on IDOrder in five tables by filling one CREATE INDEX template per table name
 * and running the statements in order, stopping at the first that reports failure.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Linq;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    /// <summary>
    /// Update _29028, add indexes to OrderID.
    /// </summary>
    public class Update29028 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The {0} placeholder appears twice, naming both the index and the table, so "Cylinders"
        /// gives CREATE INDEX [Cylinders_IND_IDOrder] ON [dbo].[Cylinders] (IDOrder). Each table
        /// needs an IDOrder column and must not already have an index of that name.
        /// </summary>
        private const string CreateIndexPattern = @"CREATE INDEX [{0}_IND_IDOrder] ON [dbo].[{0}] (IDOrder)";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29028;
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29028).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 8, 6);
        public override string Description => "Add OrderID indexes";

        public override bool ApplyUpdate(object connection)
        {
            return new[]
            {
                string.Format(CreateIndexPattern, "ElectronicKeys"),
                string.Format(CreateIndexPattern, "Cylinders"),
                string.Format(CreateIndexPattern, "KeyGroups"),
                string.Format(CreateIndexPattern, "CKeys"),
                string.Format(CreateIndexPattern, "RemotePDs"),
            }.All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
        }
    }
}
