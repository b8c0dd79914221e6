/*
 * Replaces the body of keyAccesses.UpdateKeyAccessesByID so that it writes a whole Accesses value
 * for one key and returns the version of list 17 for that installation and system. ALTER requires
 * the procedure to exist already; otherwise the command fails and ApplyUpdate reports false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11104 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

      public override string Description { get { return "Alter store procedure [keyAccesses].[UpdateKeyAccessesByID]"; } }

      public override int SchemaVersion { get { return 11104; } }

      public override DateTime ReleaseDateTime { get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 08, 01);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Checked before the SQL is built, so an unusable connection returns false without
            // raising an exception.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // SET NOCOUNT OFF keeps the row-count message of the UPDATE, so the number of affected
            // rows reaches the client. If no ListRecordVersion row exists for list 17, one is
            // inserted with version 1 and 1 is returned. That INSERT gives no column list, so it
            // depends on the table's column order.
            string SQL = "ALTER PROCEDURE [keyAccesses].[UpdateKeyAccessesByID]\r\n "
                   + "  @IDInstallation int = 0,\r\n "
                   + "  @IDSystem int = 0,\r\n "
                   + "   @KeyType TinyInt = 0,\r\n "
                   + "   @IDKey int = 0,\r\n "
                   + "   @Accesses varBinary(max),\r\n "
                   + "  @ListRecordVersion int OUTPUT\r\nAS\r\nBEGIN\r\n "
                   + "  SET NOCOUNT OFF;\r\n "
                   + "  UPDATE KeyAccesses SET Accesses = @Accesses WHERE\r\n "
                   + "       (@IDInstallation = IDInstallation AND IDSystem = @IDSystem AND KeyType = @KeyType AND IDKey = @IDKey);\r\n "
                   + "  SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 17);\r\n "
                   + "   IF @ListRecordVersion IS NULL \r\n "
                   + "     BEGIN\r\n "
                   + "        SET @ListRecordVersion = 1\r\n "
                   + "        INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 17, 1)\r\n "
                   + "     END\r\n"
                   + "END;";

            var TaskQuery = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQL);
            // Task.Wait wraps a failure in an AggregateException, which the bare catch below turns
            // into false.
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
