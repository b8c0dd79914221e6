/*
 * Redefines [electronicKeys].[CreateElectronicKey]. The procedure inserts one ElectronicKeys row,
 * returns it, and then adds one to the electronic key total of the matching KeyGroups row; both
 * options parameters are declared as varbinary(8). ApplyUpdate checks the connection and sends the
 * ALTER PROCEDURE text as one batch through DatabaseUtils.ExecuteNonQuery. It then blocks on the
 * task and reports false for a connection that is not ready, a false result or any exception.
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
    public class Update10728 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        /// <summary>
        /// Cached ID; Guid.Empty marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion Members

        #region IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                // Built on the first read from the DNS namespace and the full type name, so the
                // value follows the class's namespace and name.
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
                return  "Alter stored procedure [electronicKeys].[CreateElectronicKey] to store 8 bytes in the AA and C-Options";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 10728;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned on the first read and reused afterwards.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 03, 15);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy that keeps any cached ID and release date. Declared with new, it hides the
        /// base Clone instead of overriding it.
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
                // Nothing is sent when the connection is not ready; false is returned without an
                // exception.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The batch must begin with ALTER PROCEDURE and fails if the procedure is missing.
                // @Replaced has no default, so every call must pass it; all other parameters may
                // be omitted. The new row is selected by ID, IDInstallation and IDSystem before
                // the KeyGroups update, so the result set holds the key. The update then raises
                // TotalOfElectronicKeys of the group given by @IDKeyGroup; a group at 5 becomes 6.
                // When no group matches, for example an omitted @IDKeyGroup of 0 with no group 0,
                // nothing changes and no error is raised. The procedure opens no transaction of
                // its own. RecordVersion defaults to 1.
                String sql = @"ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
    @NewElectronicKeyID int = 0,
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
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,StartDST,
        EndDST,Replaced, RecordVersion)
   VALUES (@NewElectronicKeyID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,@StartDST,
        @EndDST,@Replaced, @RecordVersion)
        
        SELECT * FROM ElectronicKeys WHERE (ID = @NewElectronicKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
        
        UPDATE KeyGroups Set TotalOfElectronicKeys = TotalOfElectronicKeys + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)

END;";
                // ExecuteNonQuery runs asynchronously. Wait blocks until it finishes, and a
                // faulted task throws here.
                Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                result.Wait();
                return result.Result;
            }
            catch
            {
                // Every exception ends here as false, so the caller cannot tell a failed ALTER
                // from a lost connection.
                return false;
            }
        }

        #endregion Methods
    }
}
