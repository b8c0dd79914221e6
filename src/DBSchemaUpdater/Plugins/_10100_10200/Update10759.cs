/*
 * Alters the stored procedure that pages through non-deleted firmwares of one type so that it also
 * outputs a list record version. ApplyUpdate checks the connection, runs the ALTER text through
 * DatabaseUtils.ExecuteNonQuery and returns the awaited result, or false when anything throws.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
	public class Update10759 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;

		public override Guid ID
		{
			get
			{
				if (_Guid == new Guid())
				{
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description { get { return "ALTER PROCEDURE  [firmwares].[GetFirmwaresRangeByType]  ListRecordVersion "; } }

		public override int SchemaVersion { get { return 10759; } }

		private DateTime _ReleaseDateTime;

		public override DateTime ReleaseDateTime
		{
			get
			{
				// The release date is built on first read and then kept in the field.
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

				// Page bounds are inclusive: RangeFrom 5 and RangeTo 9 skip 4 rows and fetch 5.
				// Total counts all non-deleted firmwares of the type. The version row key is fixed
				// at installation 1, system 0 and list 6, and a missing row is inserted with
				// version 1.
				var commandText = @"   ALTER PROCEDURE [firmwares].[GetFirmwaresRangeByType]
@FirmwareType int = 0,
@RangeFrom int = 0,
@RangeTo int = 0,
@Total int OUTPUT,
@ListRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM Firmwares WHERE FirmwareType = @FirmwareType AND Deleted = 0 ORDER BY IDInstallation, FirmwareType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Firmwares WHERE FirmwareType = @FirmwareType AND Deleted = 0 );
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 6);
   IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (1, 0, 6, 1)
      END
END  ;";

				var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
				// Wait blocks the caller; an exception from the task surfaces here and ends in the
				// catch.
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
