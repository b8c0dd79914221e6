/*
 * Schema update 29 adds a bit column named Deleted to the mechanical-positions table. ApplyUpdate
 * checks the connection and builds one ALTER TABLE statement around the name returned by
 * GetDBTableName. It runs the statement synchronously and returns the bool result, or false on any
 * exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
	public class Update00029 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;

		public override Guid ID
		{
			get
			{
				// The id is computed lazily and cached in _Guid. The input is the
				// namespace-qualified type name, so moving or renaming the class changes the id.
				if (_Guid == default(Guid))
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

				return _Guid;
			}
		}

		public override string Description
		{
		get { return "Adding [Deleted] field to the MechanicalPositions table"; }
		}

		public override int SchemaVersion
		{
			get { return 29; }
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

				// The NOT NULL constraint requires the default, so every existing row gets Deleted
				// = 0. Adding the column a second time fails on the server, and the method then
				// returns false.
				var cmd = string.Format("ALTER TABLE " + DatabaseUtils.GetDBTableName(nameof(MechanicalPositions)) + " ADD Deleted Bit NOT NULL Default 0;");

				var taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, cmd);
				// Wait blocks until the column has been added, and a faulted task throws into the
				// catch.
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
