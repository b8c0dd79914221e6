/*
 * Defines one schema update step that replaces the stored procedure [aaKeys].[UpdateAAKeyByID]
 * with a version that also takes @AACompanyCode and updates a row only when both ID and
 * AACompanyCode match. ID, Description, SchemaVersion and ReleaseDateTime describe the step, and
 * ApplyUpdate runs the ALTER over a connection supplied by the caller, reporting the outcome as a
 * boolean. ID and ReleaseDateTime are computed on first read and cached in private fields.
 */
namespace DBSchemaUpdater.Plugins._401_500
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;    

    /**
     * <summary>
     * Plugin update for: #421 Alter of the Stored Procedure [aaKeys].[UpdateAAKeyByID] to add AACompanyCode
     * </summary>
    **/
    public class Update00421 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID; while it still holds default(Guid), the getter treats the ID as not yet
        /// computed.
        /// </summary>
        private Guid _Guid;

        /**
         * <summary>
         * Gets the unique guid for the plugin.
         * </summary>
        **/
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The input name is GetType().ToString(), the namespace-qualified class name,
                    // so renaming or moving this class changes the value the ID is derived from.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Backing field for ReleaseDateTime, filled on first read the same way as _Guid.
        /// </summary>
        private DateTime _ReleaseDateTime;

        /**
         * <summary>
         * Gets the description of the plugin.
         * </summary>
        **/
        public override string Description
        {
            get
            {
                return "Alter of the Stored Procedure [aaKeys].[UpdateAAKeyByID] to add AACompanyCode";
            }
        }
        
        /**
         * <summary>
         * Gets an integer representing the schema version.
         * </summary>
        **/
        public override int SchemaVersion
        {
            get
            {
                // Fixed number that agrees with the class name Update00421 and with the text of
                // the plugin's summary comment.
                return 421;
            }
        }
        
        /**
         * <summary>
         * Gets the release date of this plugin.
         * </summary>
        **/
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Only year, month and day are set, so the time part is midnight and
                    // DateTime.Kind is Unspecified.
                    _ReleaseDateTime = new DateTime(2014, 11, 4);
                }
                return _ReleaseDateTime; 
            }
        }

        /**
         * <summary>
         * Clone the plugin.
         * </summary>
        **/
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, and both cached fields are value types. A
            // clone read after the original has cached them therefore returns the same ID and date
            // without recomputing.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        
        /**
         * <summary>
         * This is where the magic happens.
         * </summary>
        **/        
        public override bool ApplyUpdate(object connection)
        {
            var result = false;
            try
            {
                // When the connection is not ready, no SQL is sent and the step reports failure at
                // once.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                /*
                 * Write here any commands you want to execute.
                 * On success for all commands, return true.
                 * On error, return false.
                 */
                const string CommandText =
@"ALTER PROCEDURE [aaKeys].[UpdateAAKeyByID]
   @ID int,
    @AACompanyCode tinyint,    
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @AAKeyType tinyint,    
    @Deleted bit,
    @Pickmarked bit,    
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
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
    @ProgrammingInfo_Firmware_BoardStamp int
AS     
    SET NOCOUNT ON;
    UPDATE dbo.AAKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        AAKeyType = @AAKeyType,         
        Deleted = @Deleted, 
        Pickmarked = @Pickmarked,        
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned = @IDElectronicProductAssigned,
        IDInstallation = @IDInstallation,
        PINTries = @PINTries,
        PUKTries = @PUKTries,
        ProgrammingInfo_Hardware_CompVersion = @ProgrammingInfo_Hardware_CompVersion,
        ProgrammingInfo_Hardware_BoardDateStamp = @ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort = @ProgrammingInfo_Wafer_Sort,
        ProgrammingInfo_Wafer_Lot = @ProgrammingInfo_Wafer_Lot,
        ProgrammingInfo_Wafer_Number = @ProgrammingInfo_Wafer_Number,
        ProgrammingInfo_Wafer_CoordinateX = @ProgrammingInfo_Wafer_CoordinateX,
        ProgrammingInfo_Wafer_CoordinateY = @ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA = @ProgrammingInfo_Options_AA,
        ProgrammingInfo_Options_C = @ProgrammingInfo_Options_C,
        ProgrammingInfo_Firmware_DownloadedStatus = @ProgrammingInfo_Firmware_DownloadedStatus,
        ProgrammingInfo_Firmware_BoardFCode = @ProgrammingInfo_Firmware_BoardFCode,
        ProgrammingInfo_Firmware_BoardAACode = @ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode = @ProgrammingInfo_Firmware_BoardFlavorCode,
        ProgrammingInfo_Firmware_BoardMajorVersion = @ProgrammingInfo_Firmware_BoardMajorVersion,
        ProgrammingInfo_Firmware_BoardMinorVersion = @ProgrammingInfo_Firmware_BoardMinorVersion,
        ProgrammingInfo_Firmware_BoardStamp = @ProgrammingInfo_Firmware_BoardStamp
WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode);";

                // The whole procedure definition goes out as a single batch, with ALTER PROCEDURE
                // as its first statement. The ALTER fails if the procedure does not exist yet, and
                // that failure ends in the catch below. Because @AACompanyCode has no default,
                // every caller of the altered procedure must supply it. The SET list never changes
                // AACompanyCode, so the company code only filters rows.
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);                
                // Wait blocks until the command finishes. A faulted task throws here as an
                // AggregateException, which the catch handles.
                task.Wait();
                // The step's outcome is the boolean that ExecuteNonQuery's task yields.
                result = task.Result;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed ALTER or a faulted task, is turned into false.
                // The exception itself is not passed on, so the caller sees only the boolean.
                result = false;
            }

            return result;
        }
    }
}
