/*
 * Redefines the procedure that updates a Cylinders row so it also writes the Deleted column. The
 * procedure must already exist, because ALTER PROCEDURE only replaces a body. As with the other
 * steps, the updater reads the identity properties and calls ApplyUpdate, which blocks on the
 * script and reports success as a bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00038 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
			get { return "Add to the [cylinders].[UpdateCylinderByID] stored procedure the Deleted field"; }
		}

		public override int SchemaVersion
		{
			get { return 38; }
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
				// Returning false before any SQL is sent leaves the schema untouched when the
				// connection is not ready.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					return false;
				}

				// ALTER PROCEDURE replaces the whole definition, so every parameter and SET column
				// is restated here; leaving one out would drop it from the procedure. @Deleted
				// defaults to 0, so a caller that omits it writes 0 into Deleted on every update.
				// The other optional parameters likewise overwrite their columns with null or 0.
				string SQL = "ALTER PROCEDURE [cylinders].[UpdateCylinderByID]\r\n   -- Add the parameters for the stored procedure here\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name varchar(100) = null, \r\n   @SecondName varchar(50) = null, \r\n   @Marking char(25) = null,\r\n   @AlternativeMarking char(25) = null,\r\n   @Color varchar(30) = null,\r\n   @Locktype varchar(30) = null,\r\n   @Notes Text = null,\r\n   @CreationPlace tinyint = 0,\r\n   @InstalledStatus tinyint = 0,\r\n   @Location varchar(50) = null,\r\n   @Broken bit = 0,\r\n   @SideTypeA tinyint = 0,\r\n   @SideTypeB tinyint = 0,\r\n   @LengthA varchar(20) = null,\r\n   @LengthB varchar(20) = null,\r\n    @Deleted bit = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE dbo.Cylinders SET \r\n      Name = @Name, \r\n      SecondName = @SecondName,\r\n      Marking = @Marking, \r\n      AlternativeMarking = @AlternativeMarking, \r\n      Color = @Color, \r\n      Locktype = @Locktype,\r\n      Notes = @Notes, \r\n      CreationPlace = @CreationPlace,\r\n      InstalledStatus = @InstalledStatus,\r\n      Location = @Location,\r\n      Broken = @Broken,\r\n      SideTypeA = @SideTypeA,\r\n      SideTypeB = @SideTypeB,\r\n      LengthA = @LengthA,\r\n      LengthB = @LengthB,\r\n        Deleted = @Deleted\r\n       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";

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
