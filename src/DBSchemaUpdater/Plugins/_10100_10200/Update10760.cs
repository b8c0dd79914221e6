/*
 * Alters the stored procedure that pages through all installations so that it also outputs a list
 * record version. ApplyUpdate runs the ALTER text on a ready connection, waits for
 * DatabaseUtils.ExecuteNonQuery and returns its result, or false on any exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
	public class Update10760 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;

		public override Guid ID
		{
			get
			{
				if (_Guid == new Guid())
				{
					// Derived once from GuidUtils.DnsNamespace and the full type name, then
					// cached.
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description { get { return "ALTER PROCEDURE  [installations].[GetInstallationsRange]   ListRecordVersion "; } }

		public override int SchemaVersion { get { return 10760; } }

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

				// The procedure has no filter and no Deleted check, so Total counts every
				// installation. RangeFrom 1 and RangeTo 50 skip 0 rows and fetch 50, ordered by
				// ID. The version row key is installation 0, system 0 and list 3; a missing row is
				// inserted with version 1.
				var commandText = @"   ALTER PROCEDURE [installations].[GetInstallationsRange]     
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
    SELECT * FROM Installations ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Installations);   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 0 AND IDSystem = 0 AND IDList = 3);
   IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (0, 0, 3, 1)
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
				// Applied set through the interface is stored by the base class.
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
