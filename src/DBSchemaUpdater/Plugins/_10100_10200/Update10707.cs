/*
 * Redefines the stored procedure [aaKeys].[CreateNewAAKey] as schema update step 10707, by running
 * one ALTER PROCEDURE script over a connection the caller passes in. ID, Description,
 * SchemaVersion and ReleaseDateTime give the step's metadata, and ID and the release date are
 * computed on first read and then cached in the two private fields. ApplyUpdate checks the
 * connection, runs the script and blocks until it finishes. It reports the outcome as a bool and
 * turns any exception into false.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Implments IUpdatePlugin
    /// </summary>
    public class Update10707 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {

        /// <summary>
        /// Holds the plugin ID once the ID getter has computed it. The empty Guid means it has not
        /// been computed yet.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Holds the release date once its getter has set it. default(DateTime) means it has not
        /// been set yet.
        /// </summary>
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// returns the ID of this plugin
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is built from the class's full type name, so renaming the class or moving
                // it to another namespace changes the input to GuidUtils.Create.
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
                return "ALTER STORED PROCEDURE [aaKeys].[CreateNewAAKey]";
            }
        }

        /// <summary>
        /// returns the schema number that this plugin updates
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 10707;
            }
        }

        /// <summary>
        /// returns in which date time this plugin was release
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is created on the first read only. Later reads return the cached field.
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
            // MemberwiseClone makes a shallow copy, and both fields of this class are value types,
            // so the copy does not share them with the original. Because this method is declared
            // with new, a call made through the base type reaches the base Clone instead.
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// applies the update plugin buss logic
        /// </summary>
        /// <param name="connection">an AdoDb connection opened object</param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            // Every failure goes to the catch below, whether it is thrown by the readiness check,
            // by ExecuteNonQuery or by Wait, so the caller only ever sees false.
            try
            {
                //first seee if connection is compatible and if the connection is ready
  
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedure inserts one AAKeys row. The caller supplies the ID in @NewAAKeyID,
                // and RecordVersion is fixed at 1. It then selects that row back by
                // @IDInstallation and @NewAAKeyID. ALTER fails if the procedure does not already
                // exist.
                string Script = @"  ALTER PROCEDURE [aaKeys].[CreateNewAAKey]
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
    @ProgrammingInfo_Options_AA varbinary(8) = 0x00000000,
    @ProgrammingInfo_Options_C varbinary(8) = 0x00000000,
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
END  ;";
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
                // Wait blocks the calling thread until the script has run. If the task faults,
                // Wait throws an AggregateException, which the catch turns into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

    }
}
