/*
 * Schema update plugin that creates a paging procedure in the keyAccesses schema. For one
 * installation and system, the procedure returns a slice of each KeyType 3 row's Accesses string
 * over a key range, plus the total row count and a list version number. It creates the version row
 * if that row is missing. ApplyUpdate sends the procedure as one CREATE PROCEDURE batch and
 * reports success as a bool.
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
   public class Update10873 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
         get { return "Create the store procedures [keyAccesses].[GetKeyAccessesCLIQGoRange]"; }
      }

      public override int SchemaVersion
      {
         get { return 10873; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 21);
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

         // Both ranges are 1-based and inclusive. With FromKey 1 and ToKey 10 the query skips 0
         // rows and fetches 10, ordered by IDKey; with FromCylinder 5 and ToCylinder 8, Substring
         // takes 4 characters starting at position 5. @Total counts all matching rows regardless
         // of the range. When no ListRecordVersion row exists for the installation, the system and
         // list 4, one is inserted with version 1, so a read call can write. That INSERT lists no
         // columns and relies on the table's column order.
         String Command =
            "CREATE PROCEDURE [keyAccesses].[GetKeyAccessesCLIQGoRange] \r\n" +
            "    @IDInstallation int = -1,\r\n" +
            "   @IDSystem int = -1,\r\n" +
            "   @FromKey int = 0,\r\n" +
            "   @ToKey int = 0,\r\n" +
            "   @FromCylinder int = 0,\r\n" +
            "   @ToCylinder int = 0,\r\n" +
            "   @Total int OUTPUT,\r\n" +
            "   @ListRecordVersion int OUTPUT   \r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT ON;   \r\n" +
            "      \r\n" +
            "   SELECT Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses \r\n" +
            "    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = 3)  " +
            "ORDER BY IDKey OFFSET @FromKey - 1 ROWS FETCH NEXT (@ToKey - @FromKey + 1) ROWS ONLY   \r\n" +
            "\r\n" +
            "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = 3));\r\n" +
            "   \r\n" +
            "   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 4);\r\n" +
            "    IF @ListRecordVersion IS NULL \r\n" +
            "      BEGIN\r\n" +
            "         SET @ListRecordVersion = 1\r\n" +
            "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 4, 1)\r\n" +
            "      END\r\n" +            
            "END;";

         // Waiting here makes the plugin synchronous; a failure from the task is caught and
         // returned as false.
         var commandTask = connection.ExecuteNonQuery(Command);
         commandTask.Wait();

         return commandTask.Result;
         }
         catch
         {
            return false;
         }
      } //ApplyUpdate      
   } //Update10873
} //DBSchemaUpdater.Plugins._10100_10200
