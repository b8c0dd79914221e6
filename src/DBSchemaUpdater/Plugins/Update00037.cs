/*
 * Adds a stored procedure that sets the Deleted flag on one Cylinders row, keyed by installation,
 * system and ID. The properties identify the step, and ApplyUpdate executes a single CREATE
 * PROCEDURE batch.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00037 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
			get { return "Create the [cylinders].[SetDeleted] stored procedure "; }
		}

		public override int SchemaVersion
		{
			get { return 37; }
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

				// CREATE PROCEDURE fails when the procedure already exists, so this step cannot be
				// repeated on a database that already has it.
				string SQL = "CREATE PROCEDURE [cylinders].[SetDeleted]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n   @ID int = 0,\r\n   @Deleted bit = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE Cylinders SET Deleted = @Deleted \r\n   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";

				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQL);
				// Wait blocks until the command finishes. An exception from the task surfaces here
				// wrapped in an AggregateException, and the catch turns it into false.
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
