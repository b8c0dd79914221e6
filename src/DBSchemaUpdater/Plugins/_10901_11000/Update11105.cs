/*
 * Replaces systems.GetSystemsRangeByInstallation with a version that pages non-deleted systems
 * ordered by ID. It returns one page, the total number of matches in @Total, and the version of
 * list 8 kept under IDSystem 0, creating that version row at 1 when it is absent. The C# wrapper
 * checks the connection, executes the ALTER and waits for the result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11105 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override System.Guid ID { get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description { get { return "ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation] to order by system id"; } }

      public override int SchemaVersion { get { return 11105; } }

      public override DateTime ReleaseDateTime { get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 08, 10);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy, so any ID or release date already computed is copied into the clone.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The range is 1-based and inclusive: OFFSET skips @RangeFrom-1 rows and FETCH takes
            // @RangeTo-@RangeFrom+1, so RangeFrom 11 and RangeTo 20 return rows 11 to 20. A
            // RangeFrom of 0 makes the offset negative, and a RangeTo below RangeFrom makes the
            // fetch count less than one; SQL Server rejects both. @IDInstallation 0 selects every
            // installation, and the list version is then looked up and created under installation
            // 0. @Total counts all matching rows, not just the page.
            string SQL = "ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation] \r\n "
                   + "  @IDInstallation int = -1,\r\n "
                   + "  @RangeFrom int = 0,\r\n "
                   + "  @RangeTo int = 0,\r\n "
                   + "  @Total int OUTPUT,\r\n "
                   + "  @ListRecordVersion int OUTPUT   \r\n "
                   + "  AS\r\n"
                   + "BEGIN\r\n "
                   + "  SET NOCOUNT ON;   \r\n"
                   + "\r\n "
                   + "  IF (@IDInstallation  = 0)\r\n "
                   + "  BEGIN\r\n "
                   + "     SELECT * FROM Systems WHERE Deleted = 0 ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n "
                   + "     SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems WHERE Deleted = 0);\r\n "
                   + "  END ELSE BEGIN\r\n "
                   + "     SELECT * FROM Systems WHERE IDInstallation = @IDInstallation AND Deleted = 0 ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n "
                   + "     SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems WHERE IDInstallation = @IDInstallation AND Deleted = 0);\r\n "
                   + "  END\r\n "
                   + "  SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = 0 AND IDList = 8);\r\n "
                   + "  IF @ListRecordVersion IS NULL  \r\n"
                   + "      BEGIN\r\n"
                   + "         SET @ListRecordVersion = 1\r\n"
                   + "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 8, 1)\r\n"
                   + "      END\r\n"
                   + "END;";

            var TaskQuery = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQL);
            TaskQuery.Wait();
            return TaskQuery.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
