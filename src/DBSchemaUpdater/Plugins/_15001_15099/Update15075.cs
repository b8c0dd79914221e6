/*
 * Adds a stored procedure that inserts one electronic-key row into ElectronicKeys, built from the
 * values passed as parameters. It is one numbered step in the schema update sequence. ID and
 * ReleaseDateTime are computed on first read and then cached in fields, while Description and
 * SchemaVersion are constants. ApplyUpdate checks the connection, sends the whole CREATE PROCEDURE
 * script as one command and blocks until it finishes; any exception becomes a false result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15075 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// Holds the identifier once it is computed; the empty Guid serves as the "not computed
        /// yet" marker.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid())
                {
                    // The input is the fully qualified type name, so renaming this class or moving
                    // it to another namespace changes what is passed here.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "CREATE PROCEDURE [electronicKeys].[RestoreElectronicKeyFromBackup]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 15075;
            }
        }


        /// <summary>
        /// Caches the release date; default(DateTime) marks it as unset, the same way the empty
        /// Guid does for ID.
        /// </summary>
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 10);
                }
                return _ReleaseDateTime;
            }
        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so a clone made after ID or ReleaseDateTime was
        /// read carries the cached values and does not recompute them.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the step ends with false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Every parameter except @Replaced has a default, so each call must pass
                // @Replaced. Omitted parameters fall back to their defaults: @Lockings to 16;
                // @ProgrammingInfo_Mode, @ProgrammingInfo_Firmware_DownloadedStatus and
                // @RecordVersion to 1; text to empty strings. @ID is written into the ID column,
                // so a restored key keeps the identifier it carried in the backup. Columns and
                // VALUES pair up by position, so a new field must go at the same place in both
                // lists. Because the script uses CREATE, it succeeds only while the procedure does
                // not exist yet.
                const string Command = @"CREATE PROCEDURE [electronicKeys].[RestoreElectronicKeyFromBackup]
   @ID int = 0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
    @IDMechanicalPosition int = 0,
    @IDKeyGroup int = 0,
   @Name nvarchar(100) ='', 
    @Marking nchar(25) = '', 
    @AlternativeMarking nvarchar(25) = '', 
   @Notes nvarchar(max) = '',
   @ElectronicKeyType tinyint = 0,    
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
    @StartDST SmallDateTime = '1900-01-01 00:00:00',
    @EndDST SmallDateTime = '1900-01-01 00:00:00',
   @Replaced tinyint,
   @RecordVersion int = 1

AS    
BEGIN
    SET NOCOUNT ON;

    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,
        StartDST,EndDST,Replaced, RecordVersion)
   VALUES (@ID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,
        @StartDST,@EndDST,@Replaced, @RecordVersion)
        
END;";

                // The script goes as one batch, which SQL Server requires because CREATE PROCEDURE
                // must be the only statement in its batch.
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // Wait blocks until the command finishes; if the task faults, Wait throws and the
                // catch below turns that into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, whether from the readiness check, the execution or the wait, is
                // swallowed and reported only as false, so the caller gets no error detail.
                return false;
            }
        }
    }
}
