/*
 * Schema update 26 adds an integer Lockings column to the systems table. ApplyUpdate checks the
 * connection and builds a single ALTER TABLE statement from the table name that DatabaseUtils
 * provides. It runs the statement synchronously and returns the bool result, or false if anything
 * throws.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
	public class Update00026 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;

		public override Guid ID
		{
			get
			{
				if (_Guid == default(Guid))
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

				return _Guid;
			}
		}

		public override string Description
		{
		get { return "Adding [Lockings] field to the systems database"; }
		}

		public override int SchemaVersion
		{
			get { return 26; }
		}

		private DateTime _ReleaseDateTime;

		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
					_ReleaseDateTime = new DateTime(2014, 7, 21);

				return _ReleaseDateTime;
			}
		}

		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// A NOT NULL column can be added only with a default; the server fills every
				// existing Systems row with 15. If the column already exists, the ALTER fails and
				// the method returns false. Updates 27 and 28 write to this column.
				var cmd = string.Format("ALTER TABLE " + DatabaseUtils.GetDBTableName(nameof(Systems)) + " ADD Lockings int NOT NULL Default 15;");

				var taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, cmd);
				// Wait blocks until the schema change is done, and exceptions from the task go to
				// the catch.
				taskNonQuery.Wait();
				return taskNonQuery.Result;
			}
			catch
			{
				return false;
			}
		}
     #region IDatabaseUpdatePlugin
		bool IDatabaseUpdatePlugin.Applied
		{
			get { return base.Applied; }
			set { base.Applied = value; }
		}

		DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
			get { return base.AppliedDateTime; }
			set { base.AppliedDateTime = value; }
		}
		#endregion
	}
}
