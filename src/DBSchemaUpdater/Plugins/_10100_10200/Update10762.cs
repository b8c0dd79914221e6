/*
 * Replaces the body of the stored procedure systems.GetSystemsRangeByInstallation. Besides a page
 * of Systems rows and a total count, the procedure now also returns a record version through a
 * second output parameter. The class exposes its identity, schema version and release date through
 * properties. ApplyUpdate checks the connection, sends one ALTER PROCEDURE batch and blocks until
 * it finishes, reporting the outcome as a bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10762: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Computed on first read by GuidUtils.Create from the DNS namespace and the type's full
      /// name, then cached in _Guid. Later reads return the cached value as long as _Guid no longer
      /// equals default(Guid).
      /// </summary>
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "ALTER PROCEDURE  [systems].[GetSystemsRangeByInstallation]   ListRecordVersion ";

      public override int SchemaVersion => 10762;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the clone starts with whatever ID and release
      /// date this instance has already cached.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            // Returns false before any SQL is built when the helper reports that the connection
            // cannot run a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // ALTER PROCEDURE must be the first statement of its batch, so the string holds
            // nothing else. Paging example: @RangeFrom 1 and @RangeTo 10 give OFFSET 0 and FETCH
            // NEXT 10, which returns rows 1 to 10. @IDInstallation 0 pages across all
            // installations, and any other value filters by it. If ListRecordVersion has no row
            // for the installation with IDSystem 0 and IDList 8, the procedure inserts one with
            // version 1 and returns 1.
            string sqlCommand = "     ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation] \r\n" +
                                "   @IDInstallation int = -1,\r\n" +
                                "   @RangeFrom int = 0,\r\n" +
                                "   @RangeTo int = 0,\r\n" +
                                "   @Total int OUTPUT,\r\n" +
                                "   @ListRecordVersion int OUTPUT   \r\n" +
                                "   AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT ON;   \r\n" +
                                "\r\n" +
                                "   IF (@IDInstallation  = 0)\r\n" +
                                "   BEGIN\r\n" +
                                "      SELECT * FROM Systems ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
                                "      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems);\r\n" +
                                "   END ELSE BEGIN\r\n" +
                                "      SELECT * FROM Systems WHERE IDInstallation = @IDInstallation ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
                                "      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems WHERE IDInstallation = @IDInstallation);\r\n" +
                                "   END\r\n" +
                                "   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = 0 AND IDList = 8);\r\n" +
                                "   IF @ListRecordVersion IS NULL  \r\n" +
                                "      BEGIN\r\n" +
                                "         SET @ListRecordVersion = 1\r\n" +
                                "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 8, 1)\r\n" +
                                "      END\r\n" +
                                "END   ;";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Wait blocks the calling thread until the command completes. A faulted task makes
            // Wait throw, and the catch turns that into false.
            task.Wait();
            return task.Result;
         } catch (Exception) {
            return false;
         }
      }
      /// <summary>
      /// Both explicit interface members forward to the base class, so callers going through the
      /// interface and through the base type share one state.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
   }
}
