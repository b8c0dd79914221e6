/*
 * Adds a bit column named Active, with default 1, to the CKeys table through the shared
 * DatabaseUtils helpers. ApplyUpdate checks the connection, waits for the command and reports
 * success as a bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._501_600
{
	#region Update00584

	public class Update00584 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;
		private DateTime _ReleaseDateTime;

		public override Guid ID
		{
			get
			{
				if (_Guid == default(Guid))
				{
					// Computed once from the full type name and then cached, so renaming the class
					// or its namespace changes the input.
					_Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description
		{
			get
			{
				return "Alter Stored Procedure [cKeys].[UpdateCKeyByID] ";
			}
		}

		public override int SchemaVersion
		{
			get
			{
				return 584;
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

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// The default fills only rows inserted later, so existing rows get no value here.
				// Running this again fails because the column already exists, and ApplyUpdate then
				// returns false.
				string SQL_Script = "ALTER TABLE " + DatabaseUtils.GetDBTableName("CKeys") + " ADD Active bit default 1;";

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
