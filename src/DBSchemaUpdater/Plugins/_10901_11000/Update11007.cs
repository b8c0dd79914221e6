/*
 * Creates the stored procedure [electronicKeys].[SetElectronicKeyElectronicProductAssigned]. It
 * writes IDElectronicProductAssigned on an ElectronicKeys row chosen by installation, system and
 * key ID, and returns the row's post-update RecordVersion through @NewRecordVersion. ApplyUpdate
 * returns false if the connection is not ready. Otherwise it runs the CREATE PROCEDURE text
 * through DatabaseUtils.ExecuteNonQuery, waits and returns the result.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11007 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            // The zero Guid means the value is unset, so the identifier is derived once from the
            // type name and cached.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,
               this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get { return "Create the stored proceudre [electronicKeys].[SetElectronicKeyElectronicProductAssigned]"; }
      }

      public override int SchemaVersion
      {
         get { return 11007; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 5, 31);
            }

            return _ReleaseDateTime;
         }
      }

      //shallow clone would be sufficient and it would be performed automatically by MemberwiseClone(), no need to overried
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // INSERTED.RecordVersion is the value after the update, and it goes into @TempTable
            // because OUTPUT has to target a table. With one matching row, TOP 1 copies its
            // version out. With none, @NewRecordVersion is not assigned, so the caller gets back
            // the value it passed in.
            var SQLCommand = "CREATE PROCEDURE [electronicKeys].[SetElectronicKeyElectronicProductAssigned]   \r\n" +
"    @IDInstallation int,\r\n" +
"    @IDSystem int,\r\n" +
"   @IDKey int,   \r\n" +
"    @IDElectronicProductAssigned Int,\r\n" +
"    @NewRecordVersion int OUTPUT\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"\r\n" +
"    DECLARE @TempTable TABLE (RecordVersion int)\r\n" +
"\r\n" +
"   UPDATE ElectronicKeys \r\n" +
"        SET IDElectronicProductAssigned = @IDElectronicProductAssigned                \r\n" +
"        OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
"       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKey) \r\n" +
"\r\n" +
"    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n" +
"\r\n" +
"END;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);

            task.Wait();

            return task.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
