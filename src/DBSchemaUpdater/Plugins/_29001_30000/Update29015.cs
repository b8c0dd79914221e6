/*
 * Drops the stored procedures systems.UpdateAllInformationSystemByID and systems.UpdateSystemByID
 * as schema version 29015.
 */
using System;
using System.Linq;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
	public class Update29015 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private const string DropUpdateAllInformationSystemById = @"
DROP PROCEDURE [systems].[UpdateAllInformationSystemByID]
";
		private const string DropUpdateSystemById = @"
DROP PROCEDURE [systems].[UpdateSystemByID]
";
		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}
		public override int SchemaVersion => 29015;

		public override string Description => "Remove unused UpdateSystemByID and UpdateAllInformationSystemByID";

		public override bool ApplyUpdate(object connection)
		{
			// Runs the drops in array order. Enumerable.All stops at the first false result, so
			// UpdateSystemByID is dropped only after the first drop has reported success.
			return new[] { DropUpdateAllInformationSystemById, DropUpdateSystemById }.All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
		}

		public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29015).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2019,2,11);

		#region Explicit Interface Implements
		bool IDatabaseUpdatePlugin.Applied
		{
			get { return Applied; }
			set { Applied = value; }
		}

		DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
			get { return AppliedDateTime; }
			set { AppliedDateTime = value; }
		}
		#endregion
	}
}
