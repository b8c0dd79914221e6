/*
 * Adds a stored procedure that sets the Deleted flag on one MechanicalPositions row, chosen by
 * installation, system and row ID. The updater reads ID, Description, SchemaVersion and
 * ReleaseDateTime to identify the step, then calls ApplyUpdate with a connection. ApplyUpdate
 * returns true only when the readiness check passes and the SQL runs without an exception.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00035 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;
		public override Guid ID
		{
			get 
			{
				// A default Guid means the value is not yet computed. The ID is derived once per
				// instance from the full type name and then reused.
				if (_Guid == default(Guid))
				{
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description
		{
			get { return "Add the [mechanicalPositions].[SetDeleted] stored procedure "; }
		}

		public override int SchemaVersion
		{
			get { return 35; }
		}

		private DateTime  _ReleaseDateTime;
    	public override DateTime ReleaseDateTime
		{
			get 
			{
				if (_ReleaseDateTime == default(DateTime))
				{
					_ReleaseDateTime = new DateTime(2014, 7, 22);
				}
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
				{
					return false;
				}

				string SQL = "CREATE PROCEDURE [mechanicalPositions].[SetDeleted]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n   @ID int = 0,\r\n   @Deleted bit = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE MechanicalPositions SET Deleted = @Deleted \r\n   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";

				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQL);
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
