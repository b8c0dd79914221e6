/*
 * Redefines the stored procedure cKeys.CreateCKey so that its INSERT into CKeys no longer names
 * the PublicID1–3 or Pickmarked columns. Update10186 drops those columns, and the procedure would
 * fail if it still wrote to them. ApplyUpdate sends the whole ALTER PROCEDURE text as one command,
 * waits for it to finish and returns its Boolean result. Any exception is returned as false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10192 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached by the ID getter; the default value triggers computing it.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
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
                return "Edit Stored Procedure [ckeys].[CreateKey] to delete PublicID1, PublicID2, PublicID3 and Pickmark fields";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10192;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 16);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy; the clone shares the cached ID and release time.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                
                // ALTER PROCEDURE must be the first statement in its batch, so nothing may be
                // placed before it in this string. It succeeds only if the procedure already
                // exists. The column list and the VALUES list each hold 34 entries that match by
                // position, so adding or removing a column means editing both lists at the same
                // index. Parameters with defaults can be left out by callers. For example, a call
                // without @Lockings or @ProgrammingInfo_Mode inserts 16 and 1. A call that leaves
                // out any parameter without a default, such as @Name or @Active, is rejected. SET
                // NOCOUNT ON stops row-count messages from being sent back for the INSERT.
                const String query = @"ALTER PROCEDURE [cKeys].[CreateCKey]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @CKeyType tinyint,    
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,    
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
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
    @Active bit
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Active)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Active)
END;";

                Task<Boolean> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks the calling thread until the command finishes; if the task faulted, Wait
                // throws an AggregateException.
                t.Wait();

                return t.Result;
            }
            catch
            {
                // A failed readiness check, a failed ALTER or a thrown exception all reach the
                // updater as false.
                return false;
            }
        }
    }
}
