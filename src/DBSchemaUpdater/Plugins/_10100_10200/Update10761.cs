/*
 * Alters the stored procedure that pages through non-deleted key groups of one installation and
 * system so that it also outputs a list record version. ApplyUpdate checks the connection with
 * DatabaseUtils, runs the ALTER text, waits for the command and returns its result; any exception
 * gives false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
	public class Update10761 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;

		public override Guid ID
		{
			get
			{
				if (_Guid == new Guid())
				{
					// Computed on first read from the full type name and then cached; renaming the
					// class changes the ID.
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description { get { return "ALTER PROCEDURE  [keyGroups].[GetKeyGroupsRangeBySystem]   ListRecordVersion "; } }

		public override int SchemaVersion { get { return 10761; } }

		private DateTime _ReleaseDateTime;

		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == new DateTime())
				{
					_ReleaseDateTime = new DateTime(2016, 3, 29);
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
				// Returning false here sends no SQL, so the procedure is left as it was.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// The version row key follows the parameters: installation and system as passed,
				// and list 14. If no row exists, the output is 1 and a row with version 1 is
				// inserted, its values in table column order. RangeFrom 21 and RangeTo 30 skip 20
				// rows and fetch 10.
				var commandText = @"    ALTER PROCEDURE [keyGroups].[GetKeyGroupsRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 14);
   IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 14, 1)
      END
END   ;";

				var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
				task.Wait();
				return task.Result;
			}
			catch
			{
				return false;
			}
		}

		bool IDatabaseUpdatePlugin.Applied
		{
			get
			{
				return base.Applied;
			}
			set
			{
				base.Applied = value;
			}
		}

		DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
			get
			{
				return base.AppliedDateTime;
			}
			set
			{
				base.AppliedDateTime = value;
			}
		}
	}
}
