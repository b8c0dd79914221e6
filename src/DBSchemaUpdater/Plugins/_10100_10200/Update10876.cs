/*
 * Schema update plugin that redefines the paging procedure aaKeys.GetAAKeysRangeByInstallation.
 * The new body returns a page of non-deleted AAKeys rows for one company code, together with the
 * total count and a list version number. It covers all installations when @IDInstallation is 0 and
 * a single installation otherwise. ApplyUpdate sends it as one ALTER PROCEDURE batch and reports
 * success as a bool.
 */
using System;
using System.Reflection;
using CustomExceptions;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Interfaces;
using Utilities;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10876 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());            
            return _Guid;
         }
      }

      public override String Description
      {
         get { return "Change the store procedure [aaKeys].[GetAAKeysRangeByInstallation]"; }
      }

      public override int SchemaVersion
      {
         get { return 10876; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            // The release date is built once and cached; default(DateTime) marks it as not yet
            // set.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 22);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }

      [Obfuscation(Feature = "renaming", Exclude = true)]
      public override bool ApplyUpdate(object connection)
      {
         try
         {
         if (!connection.IsConnectionReadyForExecuteACommand())
            return false;

         // Paging is 1-based and inclusive: RangeFrom 11 and RangeTo 20 give OFFSET 10 ROWS FETCH
         // NEXT 10, that is rows 11 to 20 ordered by IDInstallation then ID. Each branch's @Total
         // counts every row matching its own filter, not just the page. Deleted = 0 hides keys
         // flagged by SetDeleted. The version lookup always uses IDSystem 0 and list 4 with the
         // given installation. In the all-installations case it therefore reads, and if absent
         // inserts, the row for installation 0 with version 1.
         String Command =
            "ALTER PROCEDURE [aaKeys].[GetAAKeysRangeByInstallation] \r\n" +
            "    @AACompanyCode tinyInt = -1,\r\n" +
            "   @IDInstallation int = -1,\r\n" +
            "   @RangeFrom int = 0,\r\n" +
            "   @RangeTo int = 0,\r\n" +
            "   @Total int OUTPUT,\r\n" +
            "   @ListRecordVersion int OUTPUT   \r\n" +
            "   AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT ON;   \r\n" +
            "   IF (@IDInstallation = 0)\r\n" +
            "   BEGIN\r\n" +
            "      SELECT * FROM AAKeys WHERE (AACompanyCode = @AACompanyCode) AND (Deleted = 0) \r\n" +
            "       ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
            "      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE AACompanyCode = @AACompanyCode AND Deleted = 0);\r\n" +
            "   END\r\n" +
            "   ELSE\r\n" +
            "   BEGIN\r\n" +
             "      SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation AND AACompanyCode = @AACompanyCode AND Deleted = 0) \r\n" +             
            "       ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
            "      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (AACompanyCode = @AACompanyCode) AND (Deleted = 0));\r\n" +
            "   END\r\n" +
            "\r\n" +
            "   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = 0 AND IDList = 4);\r\n" +
            "    IF @ListRecordVersion IS NULL \r\n" +
            "      BEGIN\r\n" +
            "         SET @ListRecordVersion = 1\r\n" +
            "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 4, 1)\r\n" +
            "      END\r\n" +            
            "END;";

         // A caller sees false both when the connection was not ready and when the ALTER failed,
         // for instance because the procedure does not yet exist.
         var commandTask = connection.ExecuteNonQuery(Command);
         commandTask.Wait();

         return commandTask.Result;
         }
         catch
         {
            return false;
         }
      } //ApplyUpdate      
   } //Update10876
} //DBSchemaUpdater.Plugins._10100_10200
