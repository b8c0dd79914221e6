/*
 * Schema update 20 deletes every row whose IDCollection is 9 from the picked-fields table and
 * reports the outcome as a bool. The getters hold fixed identity values: a cached GUID, the
 * version number and the release date. ApplyUpdate checks the connection, runs one DELETE through
 * DatabaseUtils and blocks until it finishes.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
	public class Update00020 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;

		public override Guid ID
		{
			get
			{
				// default(Guid) marks the id as not yet computed, so it is built once per
				// instance. The input is the namespace-qualified type name, so renaming or moving
				// the class changes the id.
				if (_Guid == default(Guid))
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

				return _Guid;
			}
		}

		public override string Description
		{
		get { return "Deletes the Picked fields of the Daily Work keys in possession list because if not, people could not see the first main columns"; }
		}

		public override int SchemaVersion
		{
			get { return 20; }
		}

		private DateTime _ReleaseDateTime;

		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
					_ReleaseDateTime = new DateTime(2014, 7, 17);

				return _ReleaseDateTime;
			}
		}

		public IDatabaseUpdatePlugin Clone()
		{
			// MemberwiseClone makes a shallow copy, so the cached id, the release date and the
			// base-class state all carry over to the clone.
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// nameof yields the plain text "PickedFields", which GetDBTableName turns into the
				// table name placed in the statement.
				var cmd = string.Format("DELETE FROM {0} WHERE IDCollection = 9;", DatabaseUtils.GetDBTableName(nameof(PickedFields)));

				var taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, cmd);
				// Wait blocks the caller until the command ends. If the task faults, Wait throws
				// and the catch below maps that to false.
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
