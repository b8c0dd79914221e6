/*
 * Installs schema version 11009 by creating a stored procedure that writes a block of programming
 * and traceability values into one ElectronicKeys row and hands back that row's RecordVersion. The
 * ID and release date are computed on first read and cached in fields. ApplyUpdate first checks
 * the connection, then sends the CREATE PROCEDURE text and waits for it synchronously. Any
 * exception on the way becomes a plain false, so callers see only success or failure.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11009 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Constructor

      public Update11009()           { }

      #endregion

      #region Initialize / Update Plugin

      /// <summary>
      /// Holds the ID once computed; default(Guid) marks it as not computed yet, so the first read
      /// of ID fills it in.
      /// </summary>
      private Guid _Guid  = default(Guid);
      public override Guid ID
      {
         get
         {
            // On the first call the ID is built from the DNS namespace and the namespace-qualified
            // type name, here DBSchemaUpdater.Plugins._10901_11000.Update11009, and kept in _Guid;
            // later calls return the kept value.
            return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
         }
      }

      public override string Description
                                     => @"Create the stored proceudre [electronicKeys].[SetElectronicKeyTraceabilityInformation]";
      

      private DateTime _ReleaseDateTime   = default(DateTime);
      public override int      SchemaVersion            => 11009;
      public override DateTime ReleaseDateTime          => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 05, 31) : _ReleaseDateTime;

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the clone starts with whatever ID and release
      /// date the original had already cached.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
                              => (IDatabaseUpdatePlugin)MemberwiseClone();

      /// <summary>
      /// Returns false when the connection is not ready or anything throws; otherwise it returns
      /// the boolean the execute task yields.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The row is found by installation, system and key ID together. OUTPUT
            // INSERTED.RecordVersion captures that row's RecordVersion after the update; OUTPUT
            // INTO needs a table target, so the value lands in @TempTable and is then copied into
            // @NewRecordVersion. The SET list never assigns RecordVersion. When no row matches,
            // the table stays empty, the SELECT assigns nothing, and the output parameter keeps
            // the value it came in with.
            var cmd = "CREATE PROCEDURE [electronicKeys].[SetElectronicKeyTraceabilityInformation]   \r\n" +
                      "    @IDInstallation int,\r\n" +
                      "    @IDSystem int,\r\n" +
                      "   @IDKey int,\r\n" +
                      "   @SerialNo Int,\r\n" +
                      "    @WaferSort smalldateTime,    \r\n" +
                      "    @WaferLot char(6),\r\n" +
                      "    @WaferNumber int,\r\n" +
                      "    @WaferCoordinateX Int,\r\n" +
                      "    @WaferCoordinateY Int,\r\n" +
                      "    @HwCompVersion int,\r\n" +
                      "    @HwBoardDateStamp smallDateTime,\r\n" +
                      "    @AAOptions varbinary(8),\r\n" +
                      "    @COptions varbinary(8),\r\n" +
                      "    @FirmwareDownloadedStatus TinyInt,\r\n" +
                      "    @FirmwareBoardAACode TinyInt,\r\n" +
                      "    @FirmwareBoardFCode TinyInt,\r\n" +
                      "    @FirmwareBoardFlavorCode int,\r\n" +
                      "    @FirmwareBoardMajorVersion TinyInt,\r\n" +
                      "    @FirmwareBoardMinorVersion TinyInt,\r\n" +
                      "    @FirmwareBoardStamp int,\r\n" +
                      "    @NewRecordVersion int OUTPUT\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT OFF;\r\n\r\n" +
                      "    DECLARE @TempTable TABLE (RecordVersion int)\r\n\r\n" +
                      "   UPDATE ElectronicKeys \r\n" +
                      "        SET ProgrammingInfo_SerialNumber = @SerialNo,\r\n" +
                      "                ProgrammingInfo_Wafer_Sort = @WaferSort,\r\n" +
                      "                ProgrammingInfo_Wafer_Lot = @WaferLot,\r\n" +
                      "                ProgrammingInfo_Wafer_Number = @WaferNumber,\r\n" +
                      "                ProgrammingInfo_Wafer_CoordinateX = @WaferCoordinateX,\r\n" +
                      "                ProgrammingInfo_Wafer_CoordinateY = @WaferCoordinateY,                \r\n" +
                      "                ProgrammingInfo_Options_AA = @AAOptions,\r\n" +
                      "                ProgrammingInfo_Options_C = @COptions,\r\n" +
                      "                ProgrammingInfo_Hardware_CompVersion = @HwCompVersion,\r\n" +
                      "                ProgrammingInfo_Hardware_BoardDateStamp = @HwBoardDateStamp,\r\n" +
                      "                ProgrammingInfo_Firmware_DownloadedStatus = @FirmwareDownloadedStatus,\r\n" +
                      "                ProgrammingInfo_Firmware_BoardAACode = @FirmwareBoardAACode,\r\n" +
                      "                ProgrammingInfo_Firmware_BoardFCode = @FirmwareBoardFCode,\r\n" +
                      "                ProgrammingInfo_Firmware_BoardFlavorCode = @FirmwareBoardFlavorCode,\r\n" +
                      "                ProgrammingInfo_Firmware_BoardMajorVersion = @FirmwareBoardMajorVersion,\r\n" +
                      "                ProgrammingInfo_Firmware_BoardMinorVersion = @FirmwareBoardMinorVersion,\r\n" +
                      "                ProgrammingInfo_Firmware_BoardStamp = @FirmwareBoardStamp\r\n" +
                      "        OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
                      "       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKey) \r\n\r\n" +
                      "    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n\r\n" +
                      "END;";

            // Wait blocks until the batch finishes; a faulted task makes Wait throw, and the catch
            // below turns that into false.
            Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            result.Wait();
            return result.Result;
         }
         catch
         {
            // Every exception is swallowed here, so a failure reaches the caller only as false,
            // with no message.
            return false;
         }
      }

      #endregion
   }
}
