/*
 * Installs schema version 11017 by creating [cylinders].[SetCylinderProgrammingInformation]. The
 * procedure stores how, when and with which electronic product one side of a cylinder was
 * programmed, sets a flag bit in Lockings, and returns the row's RecordVersion. ApplyUpdate checks
 * the connection, sends the CREATE text, waits for it and maps any exception to false.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11017 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Constructor

      public Update11017()           { }

      #endregion

      #region Initialize / Update Plugin

      private Guid _Guid  = default(Guid);
      public override Guid ID
      {
         get
         {
            // Computed on first read from the DNS namespace and the full type name, then cached.
            return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
         }
      }

      public override string Description
                                     => @"Create the stored proceudre [cylinders].[SetCylinderProgrammingInformation]";
      

      /// <summary>
      /// Cache for ReleaseDateTime; default(DateTime) marks it as unset until the first read.
      /// </summary>
      private DateTime _ReleaseDateTime   = default(DateTime);
      public override int      SchemaVersion            => 11017;
      public override DateTime ReleaseDateTime          => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 06, 01) : _ReleaseDateTime;

      /// <summary>
      /// Shallow copy that keeps any cached ID and release date.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
                              => (IDatabaseUpdatePlugin)MemberwiseClone();

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // Side 1 fills the ProgrammingInfoA columns and side 2 the ProgrammingInfoB columns;
            // any other value updates nothing and leaves @NewRecordVersion as passed in. Both
            // branches OR 2 into Lockings, which sets that one bit and keeps the others: 5 becomes
            // 7, while 2 or 6 stay the same. Programming the second side therefore does not clear
            // the bit the first side set.
            var cmd = "CREATE PROCEDURE [cylinders].[SetCylinderProgrammingInformation]   \r\n" +
                      "    @IDInstallation int,\r\n" +
                      "    @IDSystem int,\r\n" +
                      "   @IDCylinder int,\r\n" +
                      "    @Side TinyInt,\r\n" +
                      "   @ProgrammingMode TinyInt,\r\n" +
                      "    @ProgrammingDateTime DateTime2(7),    \r\n" +
                      "    @IDElectronicProductUsed Int,\r\n" +
                      "    @NewRecordVersion int OUTPUT\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT OFF;\r\n\r\n" +
                      "    DECLARE @TempTable TABLE (RecordVersion int)\r\n\r\n" +
                      "    IF (@Side = 1)\r\n" +
                      "    BEGIN\r\n" +
                      "       UPDATE Cylinders\r\n" +
                      "            SET ProgrammingInfoA_Mode = @ProgrammingMode,\r\n" +
                      "                    ProgrammingInfoA_DateTime = @ProgrammingDateTime,\r\n" +
                      "                    ProgrammingInfoA_IDElectronicProductUsed = @IDElectronicProductUsed,\r\n" +
                      "                    Lockings = Lockings | 2\r\n" +
                      "            OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                      "           WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder) \r\n" +
                      "    END\r\n\r\n" +
                      "    IF (@Side = 2)\r\n" +
                      "    BEGIN\r\n" +
                      "       UPDATE Cylinders\r\n" +
                      "            SET ProgrammingInfoB_Mode = @ProgrammingMode,\r\n" +
                      "                    ProgrammingInfoB_DateTime = @ProgrammingDateTime,\r\n" +
                      "                    ProgrammingInfoB_IDElectronicProductUsed = @IDElectronicProductUsed,\r\n" +
                      "                    Lockings = Lockings | 2\r\n" +
                      "            OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                      "           WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder) \r\n" +
                      "    END\r\n\r\n" +
                      "    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n\r\n" +
                      "END;";

            // Wait blocks; if the task faults, the exception goes to the catch and the method
            // returns false.
            Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            result.Wait();
            return result.Result;
         }
         catch
         {
            // Every exception is swallowed, so the caller learns only that the update did not
            // succeed.
            return false;
         }
      }

      #endregion
   }
}
