/*
 * Redefines the cylinders.CreateCylinder stored procedure so that it also stores an ExternalId. It
 * keeps the rest of the insert, which covers a full set of identity and programming fields for
 * each of the cylinder's two sides, A and B. The procedure text lives in one constant, and
 * ApplyUpdate sends it as a single command and returns whether it succeeded. Like the key-group
 * and electronic-key procedures, it returns the inserted row with a final SELECT. Unlike the
 * electronic-key procedure, it updates no other table.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29004 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public Update29004() : base()
        {
        }

        public const string AlterCreateCylinderProcedure = @"
ALTER PROCEDURE [cylinders].[CreateCylinder]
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
    @IDAux int = 0,
    @Model nvarchar(50) = null,
    @LockingsSideB tinyint = 16,
    @RecordVersion int = 1,
    @ExternalId nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @AccessesOffset int = 0 
    SET @AccessesOffset  = (SELECT COUNT(*) +1 FROM Cylinders WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND Deleted = 0)
    INSERT INTO Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus,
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
         AccessesOffset,IDAux, Model,LockingsSideB, RecordVersion, ExternalId)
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
         @AccessesOffset, @IDAux, @Model, @LockingsSideB, @RecordVersion, @ExternalId)
    SELECT * FROM Cylinders WHERE (ID = @NewCylinderID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;
";
        /// <summary>
        /// This number identifies the step on its own. It shares nothing with the GUID below.
        /// </summary>
        public override int SchemaVersion { get; } = 29004;
        /// <summary>
        /// The identifier is computed from the full type name string, so it changes if the class is
        /// renamed or moved to another namespace.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29004).ToString());
        /// <summary>
        /// This text describes the change for display; nothing in ApplyUpdate reads it.
        /// </summary>
        public override string Description { get; } = "Add ExternalId to CreateCylinder procedure";
        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 8, 28);

        public override bool ApplyUpdate(object connection)
        {
            // The script starts with ALTER PROCEDURE, so it must run as its own batch. It fails if
            // cylinders.CreateCylinder does not already exist.
            return DatabaseUtils.ExecuteNonQuery(connection, AlterCreateCylinderProcedure).Result;
        }

        /// <summary>
        /// Forwards to the base class, so the interface and the base share one Applied value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        /// <summary>
        /// Forwards to the base class, so both views report the same applied time.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
