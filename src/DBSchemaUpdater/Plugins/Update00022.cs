/*
 * Schema update 22 replaces the Functionality value on every installation row whose
 * InstallationType is 5 with a fixed binary literal cast to varbinary(2000). The connection is
 * checked first. The statement is then built by concatenation and executed synchronously through
 * DatabaseUtils. Both a failed check and any exception return false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00022 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
		get { return "Fixing the functionality options for a Factory version"; }
		}

		public override int SchemaVersion
		{
			get { return 22; }
		}

		private DateTime _ReleaseDateTime;

		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
					_ReleaseDateTime = new DateTime(2014, 7, 16);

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
				// The unquoted hex text becomes a binary literal in the SQL. Editing it requires
				// keeping the 0x prefix and hex digits only.
				var functionalityByteString = "0x010007000000466163746F727902000100000035030001";

				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// The WHERE clause limits the change to InstallationType 5. The same value is
				// written each time the update runs.
				var cmd = string.Format("UPDATE " + DatabaseUtils.GetDBTableName(nameof(Installations)) + " SET Functionality = CAST(" + functionalityByteString + " AS varbinary(2000)) WHERE InstallationType = 5;");

				var taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, cmd);
				// The blocking Wait makes ApplyUpdate synchronous for its caller. Exceptions
				// raised by the faulted task surface here and reach the catch.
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
