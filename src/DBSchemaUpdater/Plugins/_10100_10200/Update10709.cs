/*
 * Redefines the stored procedure [cKeys].[CreateCKey] as schema update step 10709. ApplyUpdate
 * first checks that the connection can run a command and returns false if it cannot. Otherwise it
 * runs the ALTER PROCEDURE script synchronously and returns the bool result of the task. The
 * metadata properties are read-only: ID and ReleaseDateTime are worked out on first read and kept
 * in the private fields, and the rest return constants.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Implments IUpdatePlugin
    /// </summary>
    public class Update10709 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {

        /// <summary>
        /// Stays the empty Guid until ID is first read.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Stays default(DateTime) until ReleaseDateTime is first read.
        /// </summary>
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// returns the ID of this plugin
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The input is this.GetType().ToString(), the full name of the class, so the ID
                // depends on the class name and namespace.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// returns the description of this plugin
        /// </summary>
        public override string Description
        {
            get
            {
                return "ALTER STORED PROCEDURE [cKeys].[CreateCKey]  ";
            }
        }

        /// <summary>
        /// returns the schema number that this plugin updates
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // This number identifies which schema version the step updates.
                return 10709;
            }
        }

        /// <summary>
        /// returns in which date time this plugin was release
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 02, 11);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// returns a clone of the current instance
        /// </summary>
        /// <returns></returns>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy is enough here, since the class holds only the Guid and DateTime
            // value fields.
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// applies the update plugin buss logic
        /// </summary>
        /// <param name="connection">an AdoDb connection opened object</param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                //first seee if connection is compatible and if the connection is ready

                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedure inserts one CKeys row keyed by @IDInstallation, @IDSystem and
                // @NewCKeyID, then returns it with a SELECT on those three columns.
                // @ProgrammingInfo_Hardware_CompVersion has no default, so every call must pass
                // it. @RecordVersion is a parameter that defaults to 1. SET NOCOUNT ON suppresses
                // the insert's row-count message.
                string Script = @" ALTER PROCEDURE [cKeys].[CreateCKey]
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
    @ProgrammingInfo_Options_AA varbinary(8) = 0x00000000,
    @ProgrammingInfo_Options_C varbinary(8) = 0x00000000,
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
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,
        Active, RecordVersion)
   VALUES (@IDInstallation, @IDSystem, @NewCKeyID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, 
        @Active, @RecordVersion)

      SELECT * FROM CKeys WHERE (ID = @NewCKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END  ;";
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
                // This call blocks until the batch completes. A faulted task makes Wait throw,
                // which the catch below handles.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Exceptions are swallowed here, so their details do not reach the caller, which
                // only learns that the update did not apply.
                return false;
            }
        }

    }
}
