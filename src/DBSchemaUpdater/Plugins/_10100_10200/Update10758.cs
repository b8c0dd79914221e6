/*
 * Alters the stored procedure that pages through non-deleted electronic products of one type so
 * that it also outputs a list record version. ApplyUpdate runs the ALTER text only on a connection
 * that DatabaseUtils reports as ready, waits for the command and returns its result, or false on
 * any exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
	public class Update10758 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;

		public override Guid ID
		{
			get
			{
				if (_Guid == new Guid())
				{
					// Cached after the first read; the input is the full type name, so moving or
					// renaming the class gives a different ID.
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description { get { return "ALTER PROCEDURE  [electronicProducts].[GetElectronicProductsRangeByType]  ListRecordVersion "; } }

		public override int SchemaVersion { get { return 10758; } }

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
			// MemberwiseClone makes a shallow copy, so the copy keeps any cached ID and release
			// date.
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// RangeFrom 1 and RangeTo 25 skip 0 rows and fetch 25. Unlike the per-system
				// procedures, this one uses a fixed version row key of installation 1, system 0
				// and list 7, whatever product type is asked for. A missing row is inserted with
				// version 1.
				var commandText = @"   ALTER PROCEDURE [electronicProducts].[GetElectronicProductsRangeByType]
@ElectronicProductType tinyInt = 0,
@RangeFrom int = 0,
@RangeTo int = 0,
@Total int OUTPUT,
@ListRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM ElectronicProducts WHERE ElectronicProductType = @ElectronicProductType AND Deleted = 0 
    ORDER BY IDInstallation, ElectronicProductType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM ElectronicProducts WHERE ElectronicProductType = @ElectronicProductType AND Deleted = 0 );
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 7);
   IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (1, 0, 7, 1)
      END
END  ;";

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
