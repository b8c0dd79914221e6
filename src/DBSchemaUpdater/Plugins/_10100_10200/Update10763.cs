/*
 * Replaces the body of the stored procedure users.GetUsersRangeByInstallation. It returns a page
 * of non-deleted users for one installation, their total count, and a record version through a
 * second output parameter. The plugin follows the same pattern as its neighbours: lazily cached ID
 * and release date, a readiness check, then one blocking non-query.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10763: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Cached after the first read; the value is derived from the type's full name, so each
      /// update class gets its own ID.
      /// </summary>
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "ALTER PROCEDURE  [users].[GetUsersRangeByInstallation]   ListRecordVersion ";

      public override int SchemaVersion => 10763;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            // An unready connection ends the update with false, without throwing.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // Unlike the systems procedure, there is no branch for @IDInstallation 0, so the
            // filter always applies. Users whose Deleted flag is non-zero are excluded from both
            // the page and @Total. Rows are ordered by IDInstallation, UserType, then ID, so a
            // page boundary with @RangeFrom 11 and @RangeTo 20 skips 10 rows and fetches 10. A
            // missing ListRecordVersion row for IDList 2 is created with version 1, and 1 is
            // returned.
            string sqlCommand = "   ALTER PROCEDURE [users].[GetUsersRangeByInstallation] \r\n" +
                                "   @IDInstallation int = -1,\r\n" +
                                "   @RangeFrom int = 0,\r\n" +
                                "   @RangeTo int = 0,\r\n" +
                                "   @Total int OUTPUT,\r\n" +
                                "   @ListRecordVersion int OUTPUT\r\n" +
                                "    \r\n" +
                                "   AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT ON;   \r\n" +
                                "   SELECT * FROM Users WHERE IDInstallation = @IDInstallation and Deleted = 0 ORDER BY IDInstallation, UserType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
                                "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Users WHERE IDInstallation = @IDInstallation and Deleted = 0 );\r\n" +
                                "    SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND idsystem = 0 AND IDList = 2);\r\n" +
                                "   IF @ListRecordVersion IS NULL  \r\n" +
                                "      BEGIN\r\n" +
                                "         SET @ListRecordVersion = 1\r\n" +
                                "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 2, 1)\r\n" +
                                "      END\r\n" +
                                "END  ;";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            task.Wait();
            return task.Result;
         } catch (Exception) {
            return false;
         }
      }
      bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
   }
}
