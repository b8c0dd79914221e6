/*
 * Replaces the cylinder creation procedure with a version that inserts one cylinder row and then
 * returns the stored row. The row carries two mirrored sets of side A and side B programming,
 * hardware, wafer and firmware fields. The class supplies the update's identity, description,
 * schema version and release date, and ApplyUpdate sends the ALTER statement through
 * DatabaseUtils, waits on it and returns its Boolean result. An unready connection or any
 * exception gives false, so the caller sees success or failure but no error detail.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Holds no state beyond the two cached fields, so instances differ only in whether those
    /// values have been computed yet.
    /// </summary>
    public class Update10716 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached result of the ID getter; Guid.Empty means not yet computed.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Cached release date; default(DateTime) means not yet set, so the getter assigns the
        /// fixed date on first read.
        /// </summary>
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Guid.Empty is the unset marker; if Create ever returned Guid.Empty, the value
                // would be recomputed on each read.
                if ( _Guid == default(Guid) )
                {
                    // GetType returns the runtime type, so a subclass would pass its own name and
                    // produce a different input.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );
                }

                return _Guid;
            }
        }

        public override String Description => "ALTER stored procedure [cylinders].[CreateCylinder] ";

        public override Int32 SchemaVersion => 10716;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release date is a fixed constant, so caching it only saves constructing the
                // value again.
                if ( _ReleaseDateTime == default(DateTime) )
                {
                    _ReleaseDateTime = new DateTime( 2016, 2, 11 );
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy; both fields are value types, so the clone keeps
        /// its own copies of the cached values.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();

        /// <summary>
        /// connection is passed as Object and handed unchanged to DatabaseUtils, which decides
        /// whether it can run a command.
        /// </summary>
        public override Boolean ApplyUpdate( Object connection )
        {
            try
            {
                if ( !DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) )
                {
                    return false;
                }

                // ALTER PROCEDURE raises an error unless the procedure already exists, and it
                // replaces the whole body, so every parameter and column the procedure should keep
                // has to appear in this text. The INSERT is positional: the column list and the
                // VALUES list must stay in the same order, so a new column needs its value added
                // at the same position in both lists.
                var _SQLCommand =
                @" ALTER PROCEDURE [cylinders].[CreateCylinder]
   @NewCylinderID int = 0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
   @Name nvarchar(100) = null, 
   @SecondName nvarchar(50) = null, 
   @Marking nchar(25) = null,
   @AlternativeMarking nvarchar(25) = null,
   @Color nvarchar(30) = null,
   @Locktype nvarchar(30) = null,
   @Notes nvarchar(max) = null,
   @CreationPlace tinyint = 0,
   @InstalledStatus tinyint = 0,
   @Location nvarchar(50) = null,
   @Broken bit = 0,
   @SideTypeA tinyint = 0,
   @SideTypeB tinyint = 0,
   @LengthA nchar(20) = null,
   @LengthB nchar(20) = null,
    @Lockings tinyint = 16,
    @Replaced tinyint = 0,
    @CLIQIdentityA_Group int = 0,
   @CLIQIdentityA_ID int = 0,   
   @ProgrammingInfoA_Mode tinyint = 1,
   @ProgrammingInfoA_DateTime datetime2(7) = '1900/01/01',
   @ProgrammingInfoA_SerialNumber int = 0,
   @ProgrammingInfoA_IDElectronicProductUsed int = 0,
   @IDElectronicProductAssignedA int = 0,
   @ProgrammingInfoA_Hardware_CompVersion int = 0,
   @ProgrammingInfoA_Hardware_BoardDateStamp smalldatetime = '1900/01/01',
   @ProgrammingInfoA_Wafer_Sort smalldatetime = '1900/01/01',
   @ProgrammingInfoA_Wafer_Lot char(6) = 0,
   @ProgrammingInfoA_Wafer_Number int = 0,
   @ProgrammingInfoA_Wafer_CoordinateX int = 0,
   @ProgrammingInfoA_Wafer_CoordinateY int = 0,
   @ProgrammingInfoA_Options_AA varbinary(8) = 0x0000000000000000,
   @ProgrammingInfoA_Options_C varbinary(8) = 0x0000000000000000,
   @ProgrammingInfoA_Firmware_DownloadedStatus tinyint = 1,
   @ProgrammingInfoA_Firmware_BoardFCode tinyint = 0,
   @ProgrammingInfoA_Firmware_BoardAACode tinyint = 0,
   @ProgrammingInfoA_Firmware_BoardFlavorCode int = 0,
   @ProgrammingInfoA_Firmware_BoardMajorVersion tinyint = 0,
   @ProgrammingInfoA_Firmware_BoardMinorVersion tinyint = 0,
   @ProgrammingInfoA_Firmware_BoardStamp int = 0,
    @CLIQIdentityB_Group int = 0,
   @CLIQIdentityB_ID int = 0,   
   @ProgrammingInfoB_Mode tinyint = 1,
   @ProgrammingInfoB_DateTime datetime2(7) = '1900/01/01',
   @ProgrammingInfoB_SerialNumber int = 0,
   @ProgrammingInfoB_IDElectronicProductUsed int = 0,
   @IDElectronicProductAssignedB int = 0,
   @ProgrammingInfoB_Hardware_CompVersion int = 0,
   @ProgrammingInfoB_Hardware_BoardDateStamp smalldatetime = '1900/01/01',
   @ProgrammingInfoB_Wafer_Sort smalldatetime = '1900/01/01',
   @ProgrammingInfoB_Wafer_Lot char(6) = 0,
   @ProgrammingInfoB_Wafer_Number int = 0,
   @ProgrammingInfoB_Wafer_CoordinateX int = 0,
   @ProgrammingInfoB_Wafer_CoordinateY int = 0,
   @ProgrammingInfoB_Options_AA varbinary(8) = 0x0000000000000000,
   @ProgrammingInfoB_Options_C varbinary(8) = 0x0000000000000000,
   @ProgrammingInfoB_Firmware_DownloadedStatus tinyint = 1,
   @ProgrammingInfoB_Firmware_BoardFCode tinyint = 0,
   @ProgrammingInfoB_Firmware_BoardAACode tinyint = 0,
   @ProgrammingInfoB_Firmware_BoardFlavorCode int = 0,
   @ProgrammingInfoB_Firmware_BoardMajorVersion tinyint = 0,
   @ProgrammingInfoB_Firmware_BoardMinorVersion tinyint = 0,
   @ProgrammingInfoB_Firmware_BoardStamp int = 0,
    @AccessesOffset int = 0,
    @IDAux int = 0,
    @Model nvarchar(50) = null,
    @LockingsSideB tinyint = 16,
    @RecordVersion int = 1
AS     
BEGIN
    SET NOCOUNT ON;

    INSERT INTO dbo.Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus, 
         Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, Lockings, Replaced, CLIQIdentityA_Group, CLIQIdentityA_ID, 
         ProgrammingInfoA_Mode, ProgrammingInfoA_DateTime, ProgrammingInfoA_SerialNumber, ProgrammingInfoA_IDElectronicProductUsed, IDElectronicProductAssignedA, 
         ProgrammingInfoA_Hardware_CompVersion, ProgrammingInfoA_Hardware_BoardDateStamp, ProgrammingInfoA_Wafer_Sort, ProgrammingInfoA_Wafer_Lot, ProgrammingInfoA_Wafer_Number, 
         ProgrammingInfoA_Wafer_CoordinateX, ProgrammingInfoA_Wafer_CoordinateY, ProgrammingInfoA_Options_AA, ProgrammingInfoA_Options_C, ProgrammingInfoA_Firmware_DownloadedStatus, 
         ProgrammingInfoA_Firmware_BoardFCode, ProgrammingInfoA_Firmware_BoardAACode, ProgrammingInfoA_Firmware_BoardFlavorCode, ProgrammingInfoA_Firmware_BoardMajorVersion,
         ProgrammingInfoA_Firmware_BoardMinorVersion, ProgrammingInfoA_Firmware_BoardStamp, CLIQIdentityB_Group, CLIQIdentityB_ID, ProgrammingInfoB_Mode, ProgrammingInfoB_DateTime,
         ProgrammingInfoB_SerialNumber, ProgrammingInfoB_IDElectronicProductUsed, IDElectronicProductAssignedB, ProgrammingInfoB_Hardware_CompVersion, ProgrammingInfoB_Hardware_BoardDateStamp,
         ProgrammingInfoB_Wafer_Sort, ProgrammingInfoB_Wafer_Lot, ProgrammingInfoB_Wafer_Number, ProgrammingInfoB_Wafer_CoordinateX, ProgrammingInfoB_Wafer_CoordinateY, 
         ProgrammingInfoB_Options_AA, ProgrammingInfoB_Options_C, ProgrammingInfoB_Firmware_DownloadedStatus, ProgrammingInfoB_Firmware_BoardFCode, ProgrammingInfoB_Firmware_BoardAACode,
         ProgrammingInfoB_Firmware_BoardFlavorCode, ProgrammingInfoB_Firmware_BoardMajorVersion, ProgrammingInfoB_Firmware_BoardMinorVersion, ProgrammingInfoB_Firmware_BoardStamp,
         AccessesOffset,IDAux, Model,LockingsSideB, RecordVersion)
   VALUES (@IDInstallation, @IDSystem, @NewCylinderID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,
       @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, 0, @Lockings, @Replaced, @CLIQIdentityA_Group, @CLIQIdentityA_ID, 
         @ProgrammingInfoA_Mode, @ProgrammingInfoA_DateTime, @ProgrammingInfoA_SerialNumber, @ProgrammingInfoA_IDElectronicProductUsed, @IDElectronicProductAssignedA, 
         @ProgrammingInfoA_Hardware_CompVersion, @ProgrammingInfoA_Hardware_BoardDateStamp, @ProgrammingInfoA_Wafer_Sort, @ProgrammingInfoA_Wafer_Lot, @ProgrammingInfoA_Wafer_Number, 
         @ProgrammingInfoA_Wafer_CoordinateX, @ProgrammingInfoA_Wafer_CoordinateY, @ProgrammingInfoA_Options_AA, @ProgrammingInfoA_Options_C, @ProgrammingInfoA_Firmware_DownloadedStatus, 
         @ProgrammingInfoA_Firmware_BoardFCode, @ProgrammingInfoA_Firmware_BoardAACode, @ProgrammingInfoA_Firmware_BoardFlavorCode, @ProgrammingInfoA_Firmware_BoardMajorVersion,
         @ProgrammingInfoA_Firmware_BoardMinorVersion, @ProgrammingInfoA_Firmware_BoardStamp, @CLIQIdentityB_Group, @CLIQIdentityB_ID, @ProgrammingInfoB_Mode, @ProgrammingInfoB_DateTime,
         @ProgrammingInfoB_SerialNumber, @ProgrammingInfoB_IDElectronicProductUsed, @IDElectronicProductAssignedB, @ProgrammingInfoB_Hardware_CompVersion, @ProgrammingInfoB_Hardware_BoardDateStamp,
         @ProgrammingInfoB_Wafer_Sort, @ProgrammingInfoB_Wafer_Lot, @ProgrammingInfoB_Wafer_Number, @ProgrammingInfoB_Wafer_CoordinateX, @ProgrammingInfoB_Wafer_CoordinateY,
         @ProgrammingInfoB_Options_AA, @ProgrammingInfoB_Options_C, @ProgrammingInfoB_Firmware_DownloadedStatus, @ProgrammingInfoB_Firmware_BoardFCode, @ProgrammingInfoB_Firmware_BoardAACode,
         @ProgrammingInfoB_Firmware_BoardFlavorCode, @ProgrammingInfoB_Firmware_BoardMajorVersion, @ProgrammingInfoB_Firmware_BoardMinorVersion, @ProgrammingInfoB_Firmware_BoardStamp,
         @AccessesOffset, @IDAux, @Model, @LockingsSideB,@RecordVersion )

        SELECT * FROM Cylinders WHERE (ID = @NewCylinderID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

END ;";

                // ExecuteNonQuery returns a task whose Boolean result becomes the method's return
                // value.
                var task = DatabaseUtils.ExecuteNonQuery(connection, _SQLCommand);
                // Wait blocks the calling thread until the statement finishes; a fault surfaces as
                // an AggregateException and lands in the catch.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, whether from the readiness check, the execution or the wait, is
                // reduced to false without being logged or rethrown here.
                return false;
            }
        }
    }
}
