/*
 * Adds a stored procedure that sets the Deleted flag on one MechanicalKeys row matched by
 * installation, system and ID. It follows the same plugin shape as its neighbours: the identity
 * properties describe the step and ApplyUpdate runs the script.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00036 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;
		public override Guid ID
		{
			get 
			{
				if (_Guid == default(Guid))
				{
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description
		{
			get { return "Add the [mechanicalKeys].[SetDeleted] stored procedure "; }
		}

		public override int SchemaVersion
		{
			get { return 36; }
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
			// MemberwiseClone makes a shallow copy, so any ID and release date already cached
			// travel with the clone instead of being computed again.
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

				// Every parameter defaults to 0, so a call that omits the keys only touches rows
				// whose IDs are 0.
				string SQL = "CREATE PROCEDURE [mechanicalKeys].[SetDeleted]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n   @ID int = 0,\r\n   @Deleted bit = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE MechanicalKeys SET Deleted = @Deleted \r\n   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";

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
