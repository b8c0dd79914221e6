/*
 * Installs a stored procedure that writes one side's traceability fields on a cylinder row and
 * hands back that row's new record version. The update reports an ID derived from its type name,
 * plus a version number. ApplyUpdate checks the connection, runs the CREATE PROCEDURE batch
 * through DatabaseUtils, blocks until it finishes, and turns the outcome into true or false.
 * Applied and AppliedDateTime live in the base class and are only forwarded here.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Only one owner...")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "Only one owner...")]
    public class Update11018: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private properties
        /// <summary>
        /// Cache for ID; default(Guid) means it has not been computed yet, so the first read fills
        /// it.
        /// </summary>
        private Guid _Guid;

        /// <summary>
        /// Cache for ReleaseDateTime, filled on its first read in the same way.
        /// </summary>
        private DateTime _ReleaseDateTime;
        #endregion

        #region IDatabaseUpdatePlugin Members

        #region Public properties
        /// <summary>
        /// Computed from GuidUtils.DnsNamespace and the runtime type name, then stored; renaming
        /// the class or its namespace changes the input the ID is built from.
        /// </summary>
        public override Guid ID => _Guid != default(Guid) ? _Guid : (_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()));

        public override string Description => "Create the stored proceudre [cylinders].[SetCylinderTraceabilityInformation]";

        /// <summary>
        /// Equals the number in the class name; keep the two in step when this class is copied for
        /// a new update.
        /// </summary>
        public override int SchemaVersion => 11018;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : (_ReleaseDateTime = new DateTime(2016, 06, 01));

        /// <summary>
        /// These explicit interface members only forward to the base class, so the applied state is
        /// held once in DatabaseUpdatePluginBase whichever view of the object is used.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone starts with the same cached ID,
        /// release value and applied state as this instance.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Returns true only when the connection is ready and DatabaseUtils reports success; any
        /// exception inside the try ends in false instead of reaching the caller.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // @Side picks the column set: 1 writes the ProgrammingInfoA columns, 2 writes the
                // ProgrammingInfoB columns, and any other value writes nothing. Each UPDATE copies
                // the new RecordVersion into @TempTable, and the final SELECT reads one value from
                // it. When no row matches the three IDs, or @Side is neither 1 nor 2, the table is
                // empty and the SELECT assigns nothing to @NewRecordVersion. CREATE PROCEDURE
                // fails on an existing name, so this update expects the procedure to be absent.
                string commandText = @"CREATE PROCEDURE [cylinders].[SetCylinderTraceabilityInformation]   
    @IDInstallation int,
    @IDSystem int,
   @IDCylinder int,
    @Side TinyInt,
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

    IF (@Side = 1)
    BEGIN
       UPDATE Cylinders 
            SET ProgrammingInfoA_SerialNumber = @SerialNo,
                    ProgrammingInfoA_Wafer_Sort = @WaferSort,
                    ProgrammingInfoA_Wafer_Lot = @WaferLot,
                    ProgrammingInfoA_Wafer_Number = @WaferNumber,
                    ProgrammingInfoA_Wafer_CoordinateX = @WaferCoordinateX,
                    ProgrammingInfoA_Wafer_CoordinateY = @WaferCoordinateY,                
                    ProgrammingInfoA_Options_AA = @AAOptions,
                    ProgrammingInfoA_Options_C = @COptions,
                    ProgrammingInfoA_Hardware_CompVersion = @HwCompVersion,
                    ProgrammingInfoA_Hardware_BoardDateStamp = @HwBoardDateStamp,
                    ProgrammingInfoA_Firmware_DownloadedStatus = @FirmwareDownloadedStatus,
                    ProgrammingInfoA_Firmware_BoardAACode = @FirmwareBoardAACode,
                    ProgrammingInfoA_Firmware_BoardFCode = @FirmwareBoardFCode,
                    ProgrammingInfoA_Firmware_BoardFlavorCode = @FirmwareBoardFlavorCode,
                    ProgrammingInfoA_Firmware_BoardMajorVersion = @FirmwareBoardMajorVersion,
                    ProgrammingInfoA_Firmware_BoardMinorVersion = @FirmwareBoardMinorVersion,
                    ProgrammingInfoA_Firmware_BoardStamp = @FirmwareBoardStamp
            OUTPUT INSERTED.RecordVersion INTO @TempTable
           WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder) 
    END
    IF (@Side = 2)
    BEGIN
       UPDATE Cylinders 
            SET ProgrammingInfoB_SerialNumber = @SerialNo,
                    ProgrammingInfoB_Wafer_Sort = @WaferSort,
                    ProgrammingInfoB_Wafer_Lot = @WaferLot,
                    ProgrammingInfoB_Wafer_Number = @WaferNumber,
                    ProgrammingInfoB_Wafer_CoordinateX = @WaferCoordinateX,
                    ProgrammingInfoB_Wafer_CoordinateY = @WaferCoordinateY,                
                    ProgrammingInfoB_Options_AA = @AAOptions,
                    ProgrammingInfoB_Options_C = @COptions,
                    ProgrammingInfoB_Hardware_CompVersion = @HwCompVersion,
                    ProgrammingInfoB_Hardware_BoardDateStamp = @HwBoardDateStamp,
                    ProgrammingInfoB_Firmware_DownloadedStatus = @FirmwareDownloadedStatus,
                    ProgrammingInfoB_Firmware_BoardAACode = @FirmwareBoardAACode,
                    ProgrammingInfoB_Firmware_BoardFCode = @FirmwareBoardFCode,
                    ProgrammingInfoB_Firmware_BoardFlavorCode = @FirmwareBoardFlavorCode,
                    ProgrammingInfoB_Firmware_BoardMajorVersion = @FirmwareBoardMajorVersion,
                    ProgrammingInfoB_Firmware_BoardMinorVersion = @FirmwareBoardMinorVersion,
                    ProgrammingInfoB_Firmware_BoardStamp = @FirmwareBoardStamp
            OUTPUT INSERTED.RecordVersion INTO @TempTable
           WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder) 
    END

    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    

END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocks until the command ends; a faulted task makes Wait throw an
                // AggregateException, which the catch below turns into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
    }
}
