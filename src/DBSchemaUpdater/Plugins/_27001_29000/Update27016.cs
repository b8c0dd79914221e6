/*
 * Redefines electronicKeys.RestoreElectronicKeyFromBackup so that restoring a key row from backup
 * also writes CatalogNr. The procedure takes one parameter per ElectronicKeys column and inserts
 * them as a single new row, keeping the caller's ID. ApplyUpdate checks the connection, runs the
 * ALTER PROCEDURE text through DatabaseUtils, waits synchronously and returns its bool, mapping
 * exceptions to false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27016 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Properties

        #region ID 

        /// <summary>
        /// Holds the ID once computed, so later reads return the stored value without calling the
        /// helper again.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Optional update plugin ID. In order to identify plugin in system.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Derived from the full type name; keep the class name and namespace stable or
                    // the step will be identified differently.
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        #endregion

        #region Description

        public override string Description
        {
            get
            {
                // Names the procedure the step alters rather than describing the change itself.
                return @"ALTER PROCEDURE [electronicKeys].[RestoreElectronicKeyFromBackup]";
            }
        }
        #endregion

        #region SchemaVersion

        public override int SchemaVersion
        {
            get
            {
                // Version number of this step; it sits between 27015, which lets the getter read
                // CatalogNr, and 27017, which lets the setter write it.
                return 27016;
            }
        }
        #endregion

        #region ReleaseDateTime
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Release date and time of plugin. 
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Set on first read and then kept in _ReleaseDateTime.
                    _ReleaseDateTime = new DateTime(2017, 7, 6);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion
        #endregion

        #region Method

        #region Clone
        public IDatabaseUpdatePlugin Clone()
        {
            // Returns a shallow copy with the same cached ID and release date.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion

        #region ApplyUpdate

       
        /// <summary>
        /// Execute the update script
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the helper reports the connection is not ready, the step stops before
                // sending any SQL and reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every parameter except @Replaced has a default, so callers may omit any of the
                // others but must pass @Replaced; an omitted @CatalogNr becomes an empty string.
                // The column list and the VALUES list are matched by position, so a new column
                // needs a parameter and an entry at the same place in both lists. SET NOCOUNT OFF
                // lets the caller see the inserted row count. Example: passing only @ID = 5,
                // @IDInstallation = 1, @IDSystem = 2 and @Replaced = 0 inserts row 5 with Lockings
                // 16, ProgrammingInfo_Mode 1 and CatalogNr ''.
                string sql = @"ALTER PROCEDURE [electronicKeys].[RestoreElectronicKeyFromBackup]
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
	@RecordVersion int = 1,
    @ForCLIQConnect bit = 0,
    @CatalogNr varchar(50) = ''

AS    
BEGIN
    SET NOCOUNT OFF;

    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,StartDST,
        EndDST,Replaced, RecordVersion, ForCLIQConnect, CatalogNr)
	VALUES (@ID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,@StartDST,
        @EndDST,@Replaced, @RecordVersion, @ForCLIQConnect, @CatalogNr)
        
END;";
                // DatabaseUtils runs the statement asynchronously; the Wait makes this method
                // return only after it has finished.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception ends here as false, including a failed ALTER because the procedure
                // or the CatalogNr column does not exist.
                return false;
            }

        }
        #endregion
        #endregion 
    }
}
