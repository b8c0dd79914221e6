/*
 * Installs schema version 11016 by creating [cylinders].[SetCylinderElectronicProductAssigned].
 * The procedure records the electronic product assigned to side A or side B of one cylinder and
 * returns the row's RecordVersion. ApplyUpdate checks the connection, runs the CREATE text, waits
 * for it and turns any exception into false.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11016 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Constructor

      public Update11016()           { }

      #endregion

      #region Initialize / Update Plugin

      private Guid _Guid  = default(Guid);
      public override Guid ID
      {
         get
         {
            // Built on first read from the DNS namespace and the full type name, then reused from
            // _Guid.
            return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
         }
      }

      public override string Description
                                     => @"Create the stored proceudre [cylinders].[SetCylinderElectronicProductAssigned]";
      

      private DateTime _ReleaseDateTime   = default(DateTime);
      public override int      SchemaVersion            => 11016;
      public override DateTime ReleaseDateTime          => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 06, 01) : _ReleaseDateTime;

      /// <summary>
      /// Shallow copy, so cached ID and release date values are shared by value with the clone.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
                              => (IDatabaseUpdatePlugin)MemberwiseClone();

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // @Side 1 writes IDElectronicProductAssignedA and 2 writes
            // IDElectronicProductAssignedB. Both branches send RecordVersion to the same
            // @TempTable, so the final SELECT works for either side. With any other side value, or
            // no matching cylinder, no row is output and the SELECT assigns nothing, leaving
            // @NewRecordVersion with the value the caller passed. At most one branch runs per
            // call.
            var cmd = "CREATE PROCEDURE [cylinders].[SetCylinderElectronicProductAssigned]   \r\n" +
                      "    @IDInstallation int,\r\n" +
                      "    @IDSystem int,\r\n" +
                      "   @IDCylinder int,   \r\n" +
                      "    @Side TinyInt,\r\n" +
                      "    @IDElectronicProductAssigned Int,\r\n" +
                      "    @NewRecordVersion int OUTPUT\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT OFF;\r\n\r\n" +
                      "    DECLARE @TempTable TABLE (RecordVersion int)\r\n\r\n" +
                      "    IF (@Side = 1)\r\n" +
                      "    BEGIN\r\n" +
                      "       UPDATE Cylinders \r\n" +
                      "            SET IDElectronicProductAssignedA = @IDElectronicProductAssigned                \r\n" +
                      "            OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                      "           WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder) \r\n" +
                      "    END\r\n\r\n" +
                      "    IF (@Side = 2)\r\n" +
                      "    BEGIN\r\n" +
                      "       UPDATE Cylinders \r\n" +
                      "            SET IDElectronicProductAssignedB = @IDElectronicProductAssigned                \r\n" +
                      "            OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                      "           WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder) \r\n" +
                      "    END\r\n\r\n" +
                      "    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n\r\n" +
                      "END;";

            // Blocks until the batch completes; any fault ends in the catch as false.
            Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            result.Wait();
            return result.Result;
         }
         catch
         {
            return false;
         }
      }

      #endregion
   }
}
