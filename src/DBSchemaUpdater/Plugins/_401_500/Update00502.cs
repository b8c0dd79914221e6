/*
 * Resets Features_MotorDriverOptions to one fixed string in every row of ElectronicProducts as
 * schema update 502. The statement runs synchronously, and a connection that is not ready, a false
 * result or any exception all return false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
	public class Update00502 : DatabaseUpdatePluginBase
		, IDatabaseUpdatePlugin
	{
		private System.Guid _Guid;
		public override System.Guid ID
		{
			get
			{
				// Computed once from GuidUtils.DnsNamespace and the full type name, then cached.
				// Renaming the class or moving it to another namespace changes that input.
				if (_Guid == default(Guid))
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				return _Guid;
			}
		}

		public override string Description
		{
			get
			{
				return "UPDATE [ElectronicProducts] SET default Features_MotorDriverOptions";
			}
		}

		public override int SchemaVersion
		{
			get
			{
				return 502;
			}
		}

		private DateTime _ReleaseDateTime;
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
					_ReleaseDateTime = new DateTime(2014, 11, 21);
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
				// There is no WHERE clause, so every row is overwritten. The table name comes from
				// GetDBTableName instead of being written inline.
				var sql = string.Format(
					"UPDATE {0} SET Features_MotorDriverOptions = '00000000000000000000000000000000';",
					DatabaseUtils.GetDBTableName("ElectronicProducts"));
				Task<bool> task;
				task = DatabaseUtils.ExecuteNonQuery(connection,
					sql);
				task.Wait();
				return task.Result;
			}
			catch
			{
				return false;
			}
		}
	}
}
