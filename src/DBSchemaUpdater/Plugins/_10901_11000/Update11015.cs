/*
 * Installs schema version 11015 by creating [cylinders].[SetCylinderMarking], which sets the
 * Marking of one cylinder and returns that row's RecordVersion. ApplyUpdate checks the connection,
 * runs the CREATE text synchronously and reports false on any exception.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11015 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Constructor

      public Update11015()           { }

      #endregion

      #region Initialize / Update Plugin

      private Guid _Guid  = default(Guid);
      public override Guid ID
      {
         get
         {
            // Lazily computed from the DNS namespace and the full type name, then cached in _Guid.
            return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
         }
      }

      public override string Description
                                     => @"Create the stored proceudre [cylinders].[SetCylinderMarking]";
      

      private DateTime _ReleaseDateTime   = default(DateTime);
      public override int      SchemaVersion            => 11015;
      public override DateTime ReleaseDateTime          => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 06, 01) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone()
                              => (IDatabaseUpdatePlugin)MemberwiseClone();

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The UPDATE assigns only Marking, never RecordVersion, so the value passed back is
            // whatever RecordVersion holds after the update. OUTPUT captures it into @TempTable,
            // and it is copied from there to the output parameter. If no cylinder matches the
            // three keys, the table is empty and @NewRecordVersion keeps its incoming value. The
            // procedure does not look for duplicate markings; ExistsMarking is a separate
            // procedure.
            var cmd = "CREATE PROCEDURE [cylinders].[SetCylinderMarking]   \r\n" +
                      "    @IDInstallation int,\r\n" +
                      "    @IDSystem int,\r\n" +
                      "   @IDCylinder int,\r\n" +
                      "   @Marking varchar(25),\r\n" +
                      "    @NewRecordVersion int OUTPUT\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT OFF;\r\n\r\n" +
                      "    DECLARE @TempTable TABLE (RecordVersion int)\r\n\r\n" +
                      "   UPDATE Cylinders SET Marking = @Marking\r\n" +
                      "        OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                      "       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder) \r\n\r\n" +
                      "    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n\r\n" +
                      "END;";

            Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            result.Wait();
            // A faulted task makes Wait throw, which the catch turns into false.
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
