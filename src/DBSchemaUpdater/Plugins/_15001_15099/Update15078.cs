/*
 * Adds a stored procedure that inserts one C-key row into CKeys from parameter values, including a
 * CKeyType and an Active flag next to the programming data. ID and ReleaseDateTime are computed
 * once on first read and kept in fields, while Description and SchemaVersion are constants
 * identifying the step. ApplyUpdate checks the connection, sends the CREATE PROCEDURE script as
 * one command, blocks on the returned task and gives back its Boolean result. Any exception
 * becomes false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15078 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid())
                {
                    // The input is the namespace-qualified type name, so the class name and
                    // namespace together decide what is passed here.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "CREATE PROCEDURE [cKeys].[RestoreCKeyFromBackup]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 15078;
            }
        }


        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the value as unset, so the date is assigned only on the
                // first read.
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 10);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy, so cached field values are copied into the clone as they
            // are.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the method ends with false and sends no SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Every parameter has a default, so an EXEC may leave any of them out. @Active,
                // @ProgrammingInfo_Mode, @ProgrammingInfo_Firmware_DownloadedStatus and
                // @RecordVersion default to 1, @Lockings to 16, and text to empty strings. SET
                // NOCOUNT OFF makes the INSERT send its rows-affected message back to whoever
                // calls the procedure. The column list starts with IDInstallation, IDSystem, ID,
                // unlike the parameter order, and VALUES must follow the columns position by
                // position.
                const string Command = @"CREATE PROCEDURE [cKeys].[RestoreCKeyFromBackup]
   @ID int =0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
   @Name nvarchar(100) = '', 
    @Marking nchar(25) = '', 
    @AlternativeMarking nvarchar(25) = '',  
   @Notes nvarchar(max) = '',
   @CKeyType tinyint = 0,    
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,    
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_Hardware_CompVersion int = 0,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6) ='',
    @ProgrammingInfo_Wafer_Number int = 0,
    @ProgrammingInfo_Wafer_CoordinateX int = 0,
    @ProgrammingInfo_Wafer_CoordinateY int = 0,
    @ProgrammingInfo_Options_AA varbinary(8) = 0x0000000000000000,
    @ProgrammingInfo_Options_C varbinary(8) = 0x0000000000000000,
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint = 1,
    @ProgrammingInfo_Firmware_BoardFCode tinyint = 0,
    @ProgrammingInfo_Firmware_BoardAACode tinyint = 0,  
    @ProgrammingInfo_Firmware_BoardFlavorCode int = 0,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint = 0,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint = 0,
    @ProgrammingInfo_Firmware_BoardStamp int = 0,
    @Active bit = 1,
    @RecordVersion int = 1
AS     
BEGIN
    SET NOCOUNT OFF;

    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, 
        Active, RecordVersion)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, 
        @Active, @RecordVersion)

END;";

                // The script is sent as one batch, because CREATE PROCEDURE must stand alone in
                // its batch.
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // Wait blocks until the command completes; a fault throws into the catch below.
                task.Wait();
                return task.Result;
            }
            catch 
            {
                // Failures of any kind are reduced to false here, with no detail kept for the
                // caller.
                return false; 
            }
        }
    }
}
