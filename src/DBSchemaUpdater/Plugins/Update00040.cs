/*
 * Redefines the procedure that updates a MechanicalKeys row so it also writes Deleted, alongside
 * the lost, broken and key-holder fields. ApplyUpdate runs the single ALTER PROCEDURE batch
 * synchronously and reports the outcome as a bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00040 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
			get { return "Add to the [mechanicalKeys].[UpdateMechanicalKeyByID] stored procedure the Deleted field"; }
		}

		public override int SchemaVersion
		{
			get { return 40; }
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

				// The body has no BEGIN/END, so the procedure runs to the end of the batch, which
				// is the end of this string. @Lost, @Broken, @IDKeyholder and @Deleted default to
				// 0. A caller passing only the required fields therefore clears Lost, Broken and
				// Deleted and sets the key holder to 0.
				string SQL = "ALTER PROCEDURE [mechanicalKeys].[UpdateMechanicalKeyByID]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Marking char(25),\r\n   @AlternativeMarking char(25),   \r\n   @Notes Text,\r\n   @CreationPlace tinyint,\r\n   @Lost bit = 0,\r\n   @Broken Bit = 0,\r\n    @IDKeyholder int = 0,\r\n    @Deleted bit = 0\r\nAS     \r\n    SET NOCOUNT ON;\r\n    UPDATE dbo.MechanicalKeys SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, Notes = @Notes, CreationPlace = @CreationPlace,\r\n                Lost = @Lost, Broken = @Broken, IDKeyHolder = @IDKeyHolder, Deleted = @Deleted WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";

				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQL);
				task.Wait();
				// Result is read only after Wait, so it returns at once without blocking again.
				return task.Result;
			}
			catch
			{
				return false;
			}
		}
   	}
}
