/*
 * Sets Active to 1 on every row of the CKeys table, so the Active column that the version 584
 * plugin adds must already exist.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._501_600
{
	#region Update00587

	public class Update00587 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;
		private DateTime _ReleaseDateTime;

		public override Guid ID
		{
			get
			{
				if (_Guid == default(Guid))
				{
					_Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description
		{
			get
			{
				return "Set CKeys Active = 1 ";
			}
		}

		public override int SchemaVersion
		{
			get
			{
				return 587;
			}
		}

		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
				{
					_ReleaseDateTime = new DateTime(2015, 01, 27);
				}
				return _ReleaseDateTime;
			}
		}

		public new IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		/// <summary>
		/// Returns false when the connection is not ready, when the command reports failure, or
		/// when anything throws, including a fault rethrown by Wait.
		/// </summary>
		public override bool ApplyUpdate(object connection)
		{
			try
			{
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// There is no WHERE clause, so rows already holding 0 are also set to 1.
				string SQL_Script = "UPDATE " + DatabaseUtils.GetDBTableName("CKeys") + " SET Active = 1;";

				var task = DatabaseUtils.ExecuteNonQuery(connection, SQL_Script);
				task.Wait();

				return task.Result;
			}
			catch
			{
				return false;
			}
		}
	}
	#endregion
}
