/*
 * Redefines the procedure that inserts a MechanicalPositions row so it fills Pickmarked as well as
 * Deleted. It relies on the Pickmarked column that Update00041 adds, so it has to run after that
 * step. The usual identity properties and blocking ApplyUpdate surround the script.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00042 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
			get { return "Add to the [mechanicalPositions].[CreateMechanicalPosition] stored procedure the Pickmarked field as false"; }
		}

		public override int SchemaVersion
		{
			get { return 42; }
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

				// Deleted and Pickmarked are written as literal 0 rather than taken from
				// parameters. Every new position therefore starts not deleted and not pickmarked,
				// and callers cannot choose otherwise at insert time. Every other parameter is
				// required, since none has a default.
				string SQL = "ALTER PROCEDURE [mechanicalPositions].[CreateMechanicalPosition]\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Marking char(25),\r\n   @AlternativeMarking char(25),\r\n   @HasMechanicalKeys bit,\r\n   @Notes Text,\r\n   @CreationPlace tinyint\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   INSERT INTO dbo.MechanicalPositions (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, Notes, CreationPlace, Deleted, Pickmarked)\r\n   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @Notes, @CreationPlace, 0, 0)\r\nEND;";

				// ExecuteNonQuery returns a task whose bool result becomes this method's result
				// once the wait ends.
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
