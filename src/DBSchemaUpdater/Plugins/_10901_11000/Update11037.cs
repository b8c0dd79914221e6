/*
 * Schema update step 11037 creates cKeys.SetCKeyTraceabilityInformation. The procedure writes a
 * CKey's serial number, wafer, options, hardware and firmware details onto one CKeys row and
 * returns the row's RecordVersion afterwards. Like the other steps, the class checks the
 * connection and sends one DDL batch synchronously. It reports the outcome as a bool, and
 * exceptions come back as false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [Guid("0fe7f686-4da5-4b3e-b4d9-056822f8e217")]
    public class Update11037 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// The ID is derived once from the type's full name and then read from the cached field.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"CREATE PROCEDURE [cKeys].[SetCKeyTraceabilityInformation]";
        public override int SchemaVersion => 11037;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => (_ReleaseDateTime == default(DateTime)) ? _ReleaseDateTime = new DateTime(2016, 06, 03) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies every field, so the clone starts with the same cached ID and
            // Applied state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // The method returns false without sending the batch when the connection is not
                // ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // None of the parameters has a default, so callers must pass every one, using NULL
                // explicitly to clear a column. Every listed ProgrammingInfo column is overwritten
                // in one UPDATE. Unlike the programming procedure, this one leaves Lockings
                // untouched. WaferSort and HwBoardDateStamp are smalldatetime, so they are stored
                // to the minute only. WaferLot is char(6), so a shorter lot value is padded with
                // trailing spaces. AAOptions and COptions take at most 8 bytes each.
                const string strCommand = @"CREATE PROCEDURE [cKeys].[SetCKeyTraceabilityInformation]   
     @IDInstallation int,
    @IDSystem int,
   @IDCKey int,
   @SerialNo Int,
    @WaferSort smalldateTime,    
    @WaferLot char(6),
    @WaferNumber int,
    @WaferCoordinateX Int,
    @WaferCoordinateY Int,
    @HwCompVersion int,
    @HwBoardDateStamp smallDateTime,
    @AAOptions varbinary(8),
    @COptions varbinary(8),
    @FirmwareDownloadedStatus TinyInt,
    @FirmwareBoardAACode TinyInt,
    @FirmwareBoardFCode TinyInt,
    @FirmwareBoardFlavorCode int,
    @FirmwareBoardMajorVersion TinyInt,
    @FirmwareBoardMinorVersion TinyInt,
    @FirmwareBoardStamp int,
    @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

    DECLARE @TempTable TABLE (RecordVersion int)

   UPDATE CKeys 
        SET ProgrammingInfo_SerialNumber = @SerialNo,
                ProgrammingInfo_Wafer_Sort = @WaferSort,
                ProgrammingInfo_Wafer_Lot = @WaferLot,
                ProgrammingInfo_Wafer_Number = @WaferNumber,
                ProgrammingInfo_Wafer_CoordinateX = @WaferCoordinateX,
                ProgrammingInfo_Wafer_CoordinateY = @WaferCoordinateY,                
                ProgrammingInfo_Options_AA = @AAOptions,
                ProgrammingInfo_Options_C = @COptions,
                ProgrammingInfo_Hardware_CompVersion = @HwCompVersion,
                ProgrammingInfo_Hardware_BoardDateStamp = @HwBoardDateStamp,
                ProgrammingInfo_Firmware_DownloadedStatus = @FirmwareDownloadedStatus,
                ProgrammingInfo_Firmware_BoardAACode = @FirmwareBoardAACode,
                ProgrammingInfo_Firmware_BoardFCode = @FirmwareBoardFCode,
                ProgrammingInfo_Firmware_BoardFlavorCode = @FirmwareBoardFlavorCode,
                ProgrammingInfo_Firmware_BoardMajorVersion = @FirmwareBoardMajorVersion,
                ProgrammingInfo_Firmware_BoardMinorVersion = @FirmwareBoardMinorVersion,
                ProgrammingInfo_Firmware_BoardStamp = @FirmwareBoardStamp
        OUTPUT INSERTED.RecordVersion INTO @TempTable
       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCKey) 

    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    

END;";

                // The RecordVersion handling matches the other setters: OUTPUT fills a table
                // variable, and TOP 1 copies the value into the output parameter, which keeps the
                // caller's value if no row matched. Once the batch is built, this call sends it to
                // the server.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Blocks until the server has run the batch; a faulted task throws here and the
                // catch returns false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception is swallowed here, so the caller learns of a failure only from
                // the false return.
                return false;
            }
        }

        #region IDatabaseUpdatePlugin

        bool IDatabaseUpdatePlugin.Applied
        {
            get => Applied;
            set => Applied = value;
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => AppliedDateTime;
            set => AppliedDateTime = value;
        } 
        #endregion
    }
}
