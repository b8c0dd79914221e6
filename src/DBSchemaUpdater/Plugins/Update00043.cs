/*
 * Redefines the procedure that updates a MechanicalPositions row again, now writing Pickmarked
 * next to Deleted. It needs the Pickmarked column from Update00041. It replaces the definition
 * Update00039 gives the same procedure, so it restates every earlier parameter.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00043 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
			get { return "Add to the [mechanicalPositions].[UpdateMechanicalPositionByID] stored procedure the Pickmarked field"; }
		}

		public override int SchemaVersion
		{
			get { return 43; }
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
				// The readiness check comes before any SQL, so an unusable connection yields false
				// with nothing sent.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					return false;
				}

				// Both flags default to 0. For example, a call that passes the required fields
				// with @Deleted = 1 and no @Pickmarked marks the row deleted and also sets
				// Pickmarked to 0. Callers must pass the current Pickmarked value to keep it.
				string SQL = "ALTER PROCEDURE [mechanicalPositions].[UpdateMechanicalPositionByID]\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Marking char(25),\r\n   @AlternativeMarking char(25),\r\n   @HasMechanicalKeys bit,\r\n   @Notes Text,\r\n   @CreationPlace tinyint,\r\n    @Deleted bit = 0,\r\n    @Pickmarked bit = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE dbo.MechanicalPositions SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, HasMechanicalKeys = @HasMechanicalKeys, \r\n    Notes = @Notes, CreationPlace = @CreationPlace, Deleted = @Deleted, Pickmarked = @Pickmarked WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";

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
