/*
 * Replaces the body of [cylinders].[CreateCylinder] with a version whose insert into dbo.Cylinders
 * names no PublicID or Pickmarked column. ApplyUpdate checks that the connection can take a
 * command, runs the ALTER PROCEDURE batch through DatabaseUtils, blocks until the task completes
 * and reports success as a bool. The class also exposes its metadata: a cached ID derived from the
 * type name, the schema version, a description and a release date. Applied and AppliedDateTime are
 * forwarded to the base class.
 */
using System;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10200 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// Computed once from the full type name, namespace included, and cached in _Guid. Moving
        /// or renaming the class changes the string passed to Create.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Edit Stored Procedure [cylinders].[CreateCylinder] to delete PublicIDs and Pickmark fields"; } }
        public override int SchemaVersion { get { return 10200; } }
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Built on first read and cached the same way as ID, with default(DateTime) standing for
        /// the unset state.
        /// </summary>
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 10, 16); return _ReleaseDateTime; } }
        /// <summary>
        /// Both explicit implementations forward to the base properties, so a value set through
        /// IDatabaseUpdatePlugin is the one read through DatabaseUpdatePluginBase.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }

        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy. Every field is copied as it is, including the cached _Guid
            // and _ReleaseDateTime and the fields of the base class, so the clone reports the same
            // ID as the original.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// connection is typed as object, and this method never casts it. DatabaseUtils alone
        /// decides whether it is usable and how to run the command on it.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that fails the readiness check makes the step report false without
                // sending any SQL.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // Only @IDInstallation, @IDSystem, @ID and @IDAux lack defaults, so a caller must
                // supply those four and may omit the rest. The insert column list and the VALUES
                // list pair up by position. Deleted, the nineteenth column, takes the literal 0
                // rather than a parameter, so rows created here always start with Deleted = 0.
                // Side A and side B have mirrored parameter groups. A column added for one side
                // takes three matching edits: the parameter, the column list and VALUES, in the
                // same position in both lists.
                Task<bool> taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, @"ALTER PROCEDURE [cylinders].[CreateCylinder]
   @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100) = null, 
   @SecondName varchar(50) = null, 
   @Marking char(25) = null,
   @AlternativeMarking char(25) = null,
   @Color varchar(30) = null,
   @Locktype varchar(30) = null,
   @Notes Text = null,
   @CreationPlace tinyint = 0,
   @InstalledStatus tinyint = 0,
   @Location varchar(50) = null,
   @Broken bit = 0,
   @SideTypeA tinyint = 0,
   @SideTypeB tinyint = 0,
   @LengthA char(20) = null,
   @LengthB char(20) = null,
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
    @IDAux int,
    @Model varchar(50) = null,
    @LockingsSideB tinyint = 16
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
         AccessesOffset,IDAux, Model,LockingsSideB)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,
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
         @AccessesOffset, @IDAux, @Model, @LockingsSideB); END;");
                // Wait blocks the calling thread until the batch finishes. A faulted task makes
                // Wait throw, and the catch below turns that into false.
                taskNonQuery.Wait();
                // Result is read only after Wait has returned, so it does not block again. Its
                // value is the bool produced by DatabaseUtils.ExecuteNonQuery.
                return taskNonQuery.Result;
            }
            catch
            {
                // Every exception from the readiness check, the batch or the wait ends here, and
                // the caller gets false with no error details.
                return false;
            }
        }
    }
}
