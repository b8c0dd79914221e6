/*
 * Replaces the AAKeys_IND_ID index on AAKeys with a clustered primary key on ID as schema update
 * 29045, running the two statements in order.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29045 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        const string DropExistingIndex = @"
DROP INDEX AAKeys_IND_ID ON AAKeys
";

        /// <summary>
        /// Adding the key fails if existing rows hold duplicate or null IDs.
        /// </summary>
        const string AddPrimaryKey = @"
ALTER TABLE AAKeys ADD CONSTRAINT AAKeys_Primary_Key PRIMARY KEY CLUSTERED (ID)
";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29045;

        public override string Description => "Add PK to AAKeys table";

        /// <summary>
        /// If the index drop returns false, All stops and the primary key is never added.
        /// </summary>
        public override bool ApplyUpdate(object connection)
            => new[]{
                    DropExistingIndex,
                    AddPrimaryKey}
                .All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);

        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29045).ToString());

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
