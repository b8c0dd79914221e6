/*
 * Alters the stored procedure that pages through non-deleted electronic keys of one installation
 * and system so that it also outputs a list record version. ApplyUpdate checks the connection,
 * runs the ALTER text through DatabaseUtils.ExecuteNonQuery and waits for its result; any
 * exception gives false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
	public class Update10757 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;

		public override Guid ID
		{
			get
			{
				// Computed on first read from GuidUtils.DnsNamespace and the full type name, then
				// cached; renaming or moving the class changes the ID.
				if (_Guid == new Guid())
				{
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description { get { return "ALTER PROCEDURE [electronicKeys].[GetElectronicKeysRangeBySystem]  ListRecordVersion "; } }

		public override int SchemaVersion { get { return 10757; } }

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
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// Paging is 1-based and inclusive: RangeFrom 11 and RangeTo 20 skip 10 rows and
				// fetch 10. Total counts every matching row, not just the page. With no
				// ListRecordVersion row for these IDs and list 9, one is inserted with version 1,
				// its values in table column order.
				var commandText = @"   ALTER PROCEDURE [electronicKeys].[GetElectronicKeysRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 9);
   IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 9, 1)
      END
END  ;";

				var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
				// Blocks until the command ends; a faulted task throws here, and the catch turns
				// that into false.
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
				// The interface and the base class read and write the same Applied value.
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
