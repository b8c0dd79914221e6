/*
 * Alters [aaKeys].[CreateAAKey] so that it inserts an AAKeys row without Pickmarked or PublicID
 * values. The cached ID and ReleaseDateTime, together with the constant SchemaVersion, identify
 * this step. ApplyUpdate first checks the connection through DatabaseUtils, then sends the whole
 * ALTER PROCEDURE text as one command and waits for it to finish. Any failure returns false, not
 * an exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    public class Update10213 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Derived from GuidUtils.DnsNamespace and the full type name, then held in
                    // _Guid so later reads skip the call.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [aaKeys].[CreateAAKey] to delete  Pickmarked and PublicID";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10213;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 19);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Update methods

        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy. The clone starts with whatever ID and release date this
            // instance has already cached.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection check fails, nothing is sent and the method reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Inserts one AAKeys row. The 36 parameters match the 36 columns position by
                // position, so both lists must change together. Mode and Active default to 1, and
                // the serial number, product IDs, IDInstallation and PIN/PUK try counters default
                // to 0. @ProgrammingInfo_Wafer_Lot is cut short to six characters. SET NOCOUNT OFF
                // keeps the rows-affected count in what the procedure returns to its caller.
                string CommandText =
@"ALTER PROCEDURE [aaKeys].[CreateAAKey]
   @ID int,
    @AACompanyCode tinyint,  
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @AAKeyType tinyint,    
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,    
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @IDInstallation int = 0,
    @PINTries int = 0,
    @PUKTries int = 0,
    @ProgrammingInfo_Hardware_CompVersion int,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6),
    @ProgrammingInfo_Wafer_Number int,
    @ProgrammingInfo_Wafer_CoordinateX int,
    @ProgrammingInfo_Wafer_CoordinateY int,
    @ProgrammingInfo_Options_AA varbinary(8),
    @ProgrammingInfo_Options_C varbinary(8),
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,
    @ProgrammingInfo_Firmware_BoardFCode tinyint,
    @ProgrammingInfo_Firmware_BoardAACode tinyint,  
    @ProgrammingInfo_Firmware_BoardFlavorCode int,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardStamp int,
    @Lockings tinyint,
    @Active bit = 1
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO AAKeys (ID, AACompanyCode, Name, Marking, AlternativeMarking, Notes, AAKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, IDInstallation, PINTries, PUKTries, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Lockings, Active)
   VALUES (@ID, @AACompanyCode, @Name, @Marking, @AlternativeMarking, @Notes, @AAKeyType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @IDInstallation, @PINTries, @PUKTries, @ProgrammingInfo_Hardware_CompVersion, 
        @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, 
        @Lockings, @Active)
END;";
                // The task's boolean result, not a row count, decides what ApplyUpdate reports.
                Task<bool> AuxTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                AuxTask.Wait();

                // True only when the wait finished without throwing and ExecuteNonQuery reported
                // success.
                return AuxTask.Result;
            }
            catch
            {
                // Any exception, including the AggregateException that Wait raises for a faulted
                // task, becomes false, so the error details are dropped.
                return false;
            }
        }

        #endregion

    }
}
