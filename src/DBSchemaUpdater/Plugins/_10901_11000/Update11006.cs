/*
 * Creates the stored procedure [electronicKeys].[SetElectronicKeyMarking], which sets Marking on
 * an ElectronicKeys row and returns that row's RecordVersion through an output parameter. The row
 * is chosen by installation, system and key ID together. ApplyUpdate checks the connection,
 * executes the CREATE PROCEDURE text synchronously and returns the command's success flag, or
 * false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11006 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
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
         get { return "Create the stored proceudre [electronicKeys].[SetElectronicKeyMarking]"; }
      }

      public override int SchemaVersion
      {
         get { return 11006; }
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

            // OUTPUT cannot assign to a scalar variable directly, so the updated row's
            // RecordVersion goes into @TempTable and is copied out with SELECT TOP 1. If no row
            // matches, the table stays empty, the SELECT assigns nothing, and @NewRecordVersion
            // keeps the value the caller passed in.
            var SQLCommand = "CREATE PROCEDURE [electronicKeys].[SetElectronicKeyMarking]   \r\n" +
"    @IDInstallation int,\r\n" +
"    @IDSystem int,\r\n" +
"   @IDKey int,\r\n" +
"   @Marking varchar(25),\r\n" +
"    @NewRecordVersion int OUTPUT\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"\r\n" +
"    DECLARE @TempTable TABLE (RecordVersion int)\r\n" +
"\r\n" +
"   UPDATE ElectronicKeys SET Marking = @Marking\r\n" +
"        OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
"       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKey) \r\n" +
"\r\n" +
"    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n" +
"\r\n" +
"END;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);

            // If the task faults, Wait throws, and control goes to the catch.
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
