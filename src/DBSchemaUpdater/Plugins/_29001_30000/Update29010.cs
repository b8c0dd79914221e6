/*
 * Upgrades a database to schema version 29010 by adding a nullable ProductId column to four
 * element tables and redefining the four element-creation stored procedures so they accept and
 * store it. ApplyUpdate builds an ordered list of SQL commands. The ALTER TABLE statements come
 * first, then each ALTER PROCEDURE text after AddProductIdTo has rewritten it to place ProductId
 * next to every ExternalId. The commands run one at a time on the connection passed in, and the
 * method reports success only when each of them does. Each procedure text is given in full because
 * ALTER PROCEDURE replaces the whole previous definition.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    /// <summary>
    /// Update plugin for schema version 29010. It overrides SchemaVersion, Description,
    /// ApplyUpdate, ID and ReleaseDateTime from DatabaseUpdatePluginBase and adds Clone for
    /// IDatabaseUpdatePlugin.
    /// </summary>
    public class Update29010 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Tables that receive the ProductId column, each turned into one ALTER TABLE command in
        /// this order. Every table whose create procedure is rewritten below must appear here,
        /// because the rewritten INSERT statements write ProductId into it.
        /// </summary>
        private static readonly string[] Tables = new string[] { "CKeys", "Cylinders", "ElectronicKeys", "RemotePDs" };
        /// <summary>
        /// Used as the column name in ALTER TABLE and, through AddProductIdTo, as both the
        /// parameter name and the column name inside the procedures, so changing it renames all of
        /// them together.
        /// </summary>
        private const string ProductIdColumn = "ProductId";

        /// <summary>
        /// Shallow copy through MemberwiseClone. The properties declared in this class hold Guid
        /// and DateTime values, so the copy gets its own values of them.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        /// <summary>
        /// Version number this update is registered under; it matches the class name and the 29001
        /// to 30000 folder range the class sits in.
        /// </summary>
        public override int SchemaVersion => 29010;
        public override string Description => "Add ProductId to Elements Tables and  create elements procedures";

        /// <summary>
        /// The connection object is passed untouched to DatabaseUtils.ExecuteNonQuery for every
        /// command. All command texts are built in memory first, and only the final execution step
        /// touches the database.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            // Turns each table name into a command such as ALTER TABLE CKeys ADD ProductId
            // nvarchar(100) NULL. These four commands come first in the list so the column exists
            // before the procedures that insert into it are altered. The column is nullable, so
            // existing rows need no value. This step expects the column to be absent; a table that
            // already has ProductId would reject the command.
            var commands = Tables.Select(x => $"ALTER TABLE {x} ADD {ProductIdColumn} nvarchar(100) NULL").ToList();

            // Redefines CreateElectronicKey with ProductId added after ExternalId in the parameter
            // list, the INSERT column list and the VALUES list. The procedure inserts the key and
            // returns the new row with SELECT. It then adds one to TotalOfElectronicKeys on the
            // KeyGroups row matching the installation, system and key group. @Replaced has no
            // default and must be passed by callers; the new @ProductId takes the same NULL
            // default as @ExternalId.
            commands.Add(AddProductIdTo(@"
ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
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
    @RecordVersion int = 1,
    @ExternalId nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,StartDST,EndDST,Replaced, RecordVersion, ExternalId)
    VALUES (@NewElectronicKeyID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,@StartDST,@EndDST,@Replaced, @RecordVersion, @ExternalId)

        SELECT * FROM ElectronicKeys WHERE (ID = @NewElectronicKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

        UPDATE KeyGroups Set TotalOfElectronicKeys = TotalOfElectronicKeys + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)
END;
"));
            // CreateCylinder sets AccessesOffset to one more than the count of non-deleted
            // cylinders already in the same installation and system. For example, with 3 such rows
            // the new cylinder gets 4; the count is taken before the INSERT, so the new row is not
            // counted. Deleted is written as the literal 0 rather than from a parameter. As in the
            // other procedures, ProductId is added after ExternalId in the declaration, column and
            // VALUES lists.
            commands.Add(AddProductIdTo(@"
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
"));
            // CreateCKey inserts one CKeys row, with Active defaulting to 1, and returns it with
            // SELECT. Unlike CreateElectronicKey it updates no counter table. AddProductIdTo
            // appends ProductId after ExternalId in the parameter, column and VALUES lists.
            commands.Add(AddProductIdTo(@"
ALTER PROCEDURE [cKeys].[CreateCKey]
    @NewCKeyID int = 0,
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
    @Active bit = 1,
    @RecordVersion int = 1,
    @ExternalId nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Active, RecordVersion, ExternalId)
    VALUES (@IDInstallation, @IDSystem, @NewCKeyID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted,
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Active, @RecordVersion, @ExternalId)

        SELECT * FROM CKeys WHERE (ID = @NewCKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;
"));
            // In CreateRemotePD, ExternalId in the column and VALUES lists starts a line of its
            // own. The regex does not depend on line position, so each occurrence is still matched
            // and extended. Unlike the other procedures, this one takes the serial number as
            // char(20) and also stores a MAC address column.
            commands.Add(AddProductIdTo(@"
ALTER PROCEDURE [remotePDs].[CreateRemotePD]
    @NewRemotePDID int = 0,
    @IDInstallation int = 0,
    @IDSystem int = 0,
    @Name nvarchar(100) ='',
    @Marking nchar(25) = '',
    @Label nchar(25) = '',
    @Notes nvarchar(max) = '',
    @RemotePDType tinyint = 0,
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber char(20) = '',
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @ProgrammingInfo_MACAddress char(12) = '',
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_AlternativeFCodesUsed Bit = 0,
    @RecordVersion int = 1,
    @ExternalId nvarchar(100) = NULL
AS     
BEGIN
    SET NOCOUNT ON;

    INSERT INTO RemotePDs (ID, IDInstallation, IDSystem, Name, Marking, Label, Notes, RemotePDType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_MACAddress, ProgrammingInfo_AlternativeFCodesUsed, RecordVersion,
 ExternalId)
    VALUES (@NewRemotePDID, @IDInstallation, @IDSystem, @Name, @Marking, @Label, @Notes, @RemotePDType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_MACAddress, @ProgrammingInfo_AlternativeFCodesUsed, @RecordVersion,
 @ExternalId)
        
        SELECT * FROM RemotePDs WHERE (ID = @NewRemotePDID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

END;"));

            // All stops at the first command whose ExecuteNonQuery result is false, so later
            // commands are not sent, and commands already run are not undone here. Result blocks
            // until each asynchronous execution finishes, which keeps the commands strictly in
            // list order. The method returns true only when all eight commands report success.
            return commands.All(c => DatabaseUtils.ExecuteNonQuery(connection, c).Result);
        }

        private static string AddProductIdTo(string procedure) =>
            Regex.Replace(
                procedure,
                @"(@)*(ExternalId)(\s+nvarchar\(100\) = NULL)*",
                $"$1$2$3, $1{ProductIdColumn}$3");

        #region IDatabaseUpdatePlugin
        /// <summary>
        /// Identifier built by GuidUtils.Create from the DNS namespace and the full type name of
        /// this class. It therefore depends on the class name and namespace, and renaming or moving
        /// the class changes the input it is derived from.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29010).ToString());

        /// <summary>
        /// Fixed release timestamp set when the plugin object is constructed; it does not reflect
        /// when the update actually runs.
        /// </summary>
        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 10, 1);
        #endregion
    }
}
