/*
 * Redefines [aaKeys].[CreateNewAAKey], which inserts one AAKeys row and then reads it back, with
 * both options parameters declared as varbinary(8). ApplyUpdate checks the connection, sends the
 * ALTER PROCEDURE text as one batch through DatabaseUtils.ExecuteNonQuery, and waits for the task.
 * A connection that is not ready, a false result or an exception all give false. The ID,
 * Description, SchemaVersion and ReleaseDateTime properties only describe the plugin.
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
    public class Update10726 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        /// <summary>
        /// Holds the ID once computed; it is compared with default(Guid) to decide whether
        /// computing is still needed.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion Members

        #region IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                // The ID is derived from the DNS namespace and the full type name. Moving or
                // renaming the class therefore changes the input passed to GuidUtils.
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
                return  "Alter stored procedure [aaKeys].[CreateNewAAKey] to store 8 bytes in the AA and C-Options";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 10726;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Filled on the first read and reused afterwards; it is never written anywhere
                // else.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 03, 15);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy that includes both cached fields. Declared with new, it hides the base
        /// Clone rather than overriding it.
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
                // When the connection is not ready, nothing is sent and false is returned without
                // an exception.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // ALTER PROCEDURE must start its batch and fails if the procedure does not exist.
                // Every parameter has a default, so a caller may omit any of them; an omitted
                // @NewAAKeyID or @IDInstallation becomes 0. The two options parameters take up to
                // eight bytes each. After the insert, SELECT reads the new row back by
                // IDInstallation and ID, so the caller receives the stored row. NOCOUNT OFF also
                // sends the insert's row count ahead of it. RecordVersion of a new row is always
                // 1.
                String sql = @"ALTER PROCEDURE [aaKeys].[CreateNewAAKey]
   @NewAAKeyID int = 0,
    @AACompanyCode tinyint = 0,  
   @Name nvarchar(100) = '', 
    @Marking nchar(25) = '', 
    @AlternativeMarking nvarchar(25) = '', 
   @Notes nvarchar(max) = '',
   @KeyType tinyint = 0,
    @KeyMode tinyint = 0,    
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,    
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @IDInstallation int = 0,
    @ProgrammingInfo_Hardware_CompVersion int = 0,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6) = '',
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
    @Lockings tinyint = 16,
    @Active bit = 1,
    @IDUser int = 0
AS     
BEGIN
    SET NOCOUNT OFF;

    INSERT INTO AAKeys (ID, AACompanyCode, Name, Marking, AlternativeMarking, Notes, KeyType, KeyMode, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, IDInstallation, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, 
        Lockings, Active, IDUser, RecordVersion)
   VALUES (@NewAAKeyID, @AACompanyCode, @Name, @Marking, @AlternativeMarking, @Notes, @KeyType, @KeyMode, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @IDInstallation, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, 
        @Lockings, @Active, @IDUser, 1)

        SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (ID = @NewAAKeyID)
END;";
                // ExecuteNonQuery is asynchronous. Wait blocks until it ends, and a faulted task
                // throws here instead of returning a value.
                Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                result.Wait();
                return result.Result;
            }
            catch
            {
                // Every exception, including one from a failed task, is swallowed here. The caller
                // receives false and no error detail.
                return false;
            }
        }

        #endregion Methods
    }
}
