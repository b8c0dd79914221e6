/*
 * Redefines [cKeys].[CreateCKey], which inserts one CKeys row and returns it, with both options
 * parameters declared as varbinary(8). ApplyUpdate first checks that the connection can run a
 * command. It then sends the ALTER PROCEDURE text as a single batch and blocks on the task from
 * DatabaseUtils.ExecuteNonQuery. A connection that is not ready, a false result or any exception
 * all end as false. The descriptive properties compute their values lazily and never touch the
 * database.
 */
using DBSchemaUpdater.Plugins._10100_10200;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.IO;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>Implementation of database update plugin. Changes to be applied are implemented here.</summary>
    public class Update10727 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        /// <summary>
        /// Cached ID; stays Guid.Empty until the ID getter first runs.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion Members

        #region IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                // Computed from the DNS namespace and the full type name on the first read, then
                // returned from _Guid on later reads.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return  "Alter stored procedure [cKeys].[CreateCKey] to store 8 bytes in the AA and C-Options";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 10727;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned on the first read only; afterwards the stored value is returned
                // unchanged.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 03, 15);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Copies the object field by field, so the clone keeps any ID and release date already
        /// cached. Because of new, a call through the base type reaches the base Clone.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion IDatabaseUpdatePlugin Members

        #region Methods

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // A connection that is not ready ends the update with false before any SQL is
                // sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The batch must begin with ALTER PROCEDURE and fails if the procedure is missing.
                // @ProgrammingInfo_Hardware_CompVersion is the only parameter without a default,
                // so every call must pass it. Unlike the other create procedures, RecordVersion
                // comes from a parameter that defaults to 1, so a caller may set it. NOCOUNT ON
                // suppresses row counts, and only the SELECT result reaches the caller. That
                // SELECT finds the new row by ID, IDInstallation and IDSystem.
                String sql = @"ALTER PROCEDURE [cKeys].[CreateCKey]
   @NewCKeyID int =0,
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
    @ProgrammingInfo_Hardware_CompVersion int,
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
    SET NOCOUNT ON;

    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Active, 
        RecordVersion)
   VALUES (@IDInstallation, @IDSystem, @NewCKeyID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Active, 
        @RecordVersion)

      SELECT * FROM CKeys WHERE (ID = @NewCKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";
                // Wait blocks the calling thread until the command ends; a faulted task throws
                // here and the catch below turns it into false.
                Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                result.Wait();
                return result.Result;
            }
            catch
            {
                // Any exception is swallowed, so the caller sees only false without the cause.
                return false;
            }
        }

        #endregion Methods
    }
}
