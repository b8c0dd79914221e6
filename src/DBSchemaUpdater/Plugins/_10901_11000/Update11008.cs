/*
 * Creates the stored procedure [electronicKeys].[SetElectronicKeyProgrammingInformation]. It
 * records the programming mode, time and product used on an ElectronicKeys row, turns on bit value
 * 2 in its Lockings column, and returns the updated RecordVersion through an output parameter. The
 * row is chosen by installation, system and key ID. ApplyUpdate checks the connection and runs the
 * CREATE PROCEDURE text synchronously, returning the command's result, or false if anything
 * throws.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11008 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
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
         get { return "Create the stored proceudre [electronicKeys].[SetElectronicKeyProgrammingInformation]"; }
      }

      public override int SchemaVersion
      {
         get { return 11008; }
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

            // Lockings | 2 turns that bit on and leaves the others as they are: 5 becomes 7, and 7
            // stays 7. The new RecordVersion passes through @TempTable because OUTPUT cannot write
            // to a variable. If no row matches, the table is empty and @NewRecordVersion is left
            // unassigned.
            var SQLCommand = "CREATE PROCEDURE [electronicKeys].[SetElectronicKeyProgrammingInformation]   \r\n" +
"    @IDInstallation int,\r\n" +
"    @IDSystem int,\r\n" +
"   @IDKey int,\r\n" +
"   @ProgrammingMode TinyInt,\r\n" +
"    @ProgrammingDateTime DateTime2(7),    \r\n" +
"    @IDElectronicProductUsed Int,\r\n" +
"    @NewRecordVersion int OUTPUT\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"\r\n" +
"    DECLARE @TempTable TABLE (RecordVersion int)\r\n" +
"\r\n" +
"   UPDATE ElectronicKeys \r\n" +
"        SET ProgrammingInfo_Mode = @ProgrammingMode,\r\n" +
"                ProgrammingInfo_DateTime = @ProgrammingDateTime,\r\n" +
"                ProgrammingInfo_IDElectronicProductUsed = @IDElectronicProductUsed,\r\n" +
"                Lockings = Lockings | 2\r\n" +
"        OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
"       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKey) \r\n" +
"\r\n" +
"    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n" +
"\r\n" +
"END;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);

            // Wait rethrows a task fault, and the catch turns it into false.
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
