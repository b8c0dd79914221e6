/*
 * Links element records to customer orders by changing the schema in dependency order. It gives
 * Systems a composite primary key on (ID, IDInstallation) and creates an Orders table that
 * references that key. Each of the five element tables in Tables gets a nullable IDOrder column
 * and two composite foreign keys. The five creation procedures are then redefined so their inserts
 * can store ExternalId, ProductId where present, and IDOrder. ApplyUpdate queues these batches in
 * the order their references need and runs them one at a time. The Applied flag and timestamp live
 * in DatabaseUpdatePluginBase and are reached through explicit interface members.
 */
using CustomExceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using Action = System.Action;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    /// <summary>
    /// A schema update plugin whose SQL is held entirely in constant strings and a static table
    /// list, so instances carry no per-run data beyond what the base class stores.
    /// </summary>
    public class Update29016 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        /// <summary>
        /// Foreign keys in SQL Server must point at a primary key or unique constraint, and both
        /// Orders and the element tables reference Systems by (ID, IDInstallation), so this batch
        /// must run first. It fails if Systems already has a primary key, or if any pair is
        /// duplicated or contains NULL.
        /// </summary>
        private const string AddSystemsPk = @"
ALTER TABLE [dbo].[Systems]
ADD CONSTRAINT PK_Systems PRIMARY KEY ([ID], [IDInstallation])";

        /// <summary>
        /// The primary key includes IDSystem and IDInstallation beside the identity ID, so element
        /// tables can reference an order through their own IDSystem and IDInstallation columns.
        /// That ties each element to an order of its own system. ExternalId is unique across the
        /// whole table, not per system. The constraint name FK_Systems is fixed, and constraint
        /// names must be unique within a schema, so no other constraint may already use it.
        /// </summary>
        private const string CreateTableOrders = @"
CREATE TABLE [dbo].[Orders](
[ID] int NOT NULL IDENTITY(1,1),
[ExternalId] nvarchar(100) NOT NULL UNIQUE,
[IDSystem] int NOT NULL,
[IDInstallation] int NOT NULL,
PRIMARY KEY ([ID], [IDSystem], [IDInstallation]),
CONSTRAINT FK_Systems FOREIGN KEY ([IDSystem], [IDInstallation])
REFERENCES [dbo].[Systems] ([ID], [IDInstallation])
);";

        /// <summary>
        /// Composite format template in which {0} is the table name, used both as the identifier
        /// and inside the constraint names. For "CKeys" it yields the constraints FK_CKeys_Systems
        /// and FK_CKeys_OrderId. Each target table must already have IDSystem and IDInstallation
        /// columns. IDOrder is added as NULL, and with SQL Server's default matching a composite
        /// foreign key is not checked when any column is NULL, so existing rows pass FK_{0}_OrderId
        /// without an order.
        /// </summary>
        private const string ModifyElementsTable = @"
ALTER TABLE [{0}] ADD [IDOrder] int NULL;
ALTER TABLE [{0}] ADD CONSTRAINT FK_{0}_Systems 
FOREIGN KEY  ([IDSystem], [IDInstallation])
REFERENCES  [dbo].[Systems] ([ID], [IDInstallation]);
ALTER TABLE [{0}] ADD CONSTRAINT FK_{0}_OrderId
FOREIGN KEY ([IDOrder], [IDSystem], [IDInstallation])
REFERENCES  [dbo].[Orders] ([ID], [IDSystem], [IDInstallation]);
";

        /// <summary>
        /// Each name here yields one formatted ModifyElementsTable batch. The entries are
        /// independent of each other, but every name must be a table with IDSystem and
        /// IDInstallation columns whose resulting constraint names are not yet in use.
        /// </summary>
        private static readonly string[] Tables = new[]
        {
            "CKeys",
            "Cylinders",
            "ElectronicKeys",
            "RemotePDs",
            "KeyGroups"
        };

        

        private const string AlterCreateCKey = @"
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
    @ExternalId nvarchar(100) = NULL,
    @ProductId nvarchar(100) = NULL,
    @IDOrder int = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion,
ProgrammingInfo_Firmware_BoardStamp, Active, RecordVersion, ExternalId, ProductId, IDOrder)
    VALUES (@IDInstallation, @IDSystem, @NewCKeyID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted,
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion,
@ProgrammingInfo_Firmware_BoardStamp, @Active, @RecordVersion, @ExternalId, @ProductId, @IDOrder)

        SELECT * FROM CKeys WHERE (ID = @NewCKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";

        private const string AlterCreateCylinder = @"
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
    @ExternalId nvarchar(100) = NULL,
    @ProductId nvarchar(100) = NULL,
    @IDOrder int = NULL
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
         AccessesOffset,IDAux, Model,LockingsSideB, RecordVersion, ExternalId, ProductId, IDOrder)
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
         @AccessesOffset, @IDAux, @Model, @LockingsSideB, @RecordVersion, @ExternalId, @ProductId, @IDOrder)
    SELECT * FROM Cylinders WHERE (ID = @NewCylinderID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;
";

        private const string AlterCreateElectronicKey = @"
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
    @ExternalId nvarchar(100) = NULL,
    @ProductId nvarchar(100) = NULL,
    @IDOrder int = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion,
ProgrammingInfo_Firmware_BoardStamp,StartDST,EndDST,Replaced, RecordVersion, ExternalId, ProductId, IDOrder)
    VALUES (@NewElectronicKeyID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion,
@ProgrammingInfo_Firmware_BoardStamp,@StartDST,@EndDST,@Replaced, @RecordVersion, @ExternalId, @ProductId, @IDOrder)

        SELECT * FROM ElectronicKeys WHERE (ID = @NewElectronicKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

        UPDATE KeyGroups Set TotalOfElectronicKeys = TotalOfElectronicKeys + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)
END;
";

        /// <summary>
        /// Follows the same pattern as the other create procedures, but with a smaller set of
        /// programming fields. ProgrammingInfo_SerialNumber is char(20) here, where the other
        /// procedures use int. The three new parameters default to NULL, and the inserted row is
        /// returned by its composite key.
        /// </summary>
        private const string AlterCreateRemotePd = @"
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
    @ExternalId nvarchar(100) = NULL,
    @ProductId nvarchar(100) = NULL,
    @IDOrder int = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO RemotePDs (ID, IDInstallation, IDSystem, Name, Marking, Label, Notes, RemotePDType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_MACAddress, ProgrammingInfo_AlternativeFCodesUsed, RecordVersion,
 ExternalId, ProductId, IDOrder)
    VALUES (@NewRemotePDID, @IDInstallation, @IDSystem, @Name, @Marking, @Label, @Notes, @RemotePDType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_MACAddress, @ProgrammingInfo_AlternativeFCodesUsed, @RecordVersion,
 @ExternalId, @ProductId, @IDOrder)
        
        SELECT * FROM RemotePDs WHERE (ID = @NewRemotePDID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

END;

";

        private const string AlterCreateKeyGroup = @"ALTER PROCEDURE [keyGroups].[CreateKeyGroup]
    @NewKeyGroupID int = 0,
    @IDInstallation int = 0,
    @IDSystem int = 0,
    @IDMechanicalPosition int = 0,
    @Name nvarchar(100) = '',
    @Notes nvarchar(max) = '',
    @KeyGroupType tinyint = 0,
    @KeyGroupTypeApplied bit = 0,
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,
    @Counters_NextElectronicKeyCLIQIdentityID int = 1,
    @Lockings tinyint = 16,
    @NextElectronicKeyHwUID int = 1,
    @TotalOfElectronicKeys int = 0,
    @RecordVersion int = 1,
    @ExternalId nvarchar(100) = NULL,
    @IDOrder int = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, TotalOfElectronicKeys, RecordVersion,
ExternalId, IDOrder)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @NewKeyGroupID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @TotalOfElectronicKeys, @RecordVersion,
@ExternalId, @IDOrder)

    SELECT * FROM KeyGroups WHERE (ID = @NewKeyGroupID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;
";

        /// <summary>
        /// MemberwiseClone makes a shallow copy of the instance, including the fields held by the
        /// base class. The SQL constants and Tables are static, so they are shared rather than
        /// copied.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base property, so callers using
        /// the interface and callers using the base class read and write the same flag.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        /// <summary>
        /// Forwards to the base class in the same way as Applied, keeping a single stored
        /// timestamp.
        /// </summary>
        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }

        public override int SchemaVersion => 29016;

        /// <summary>
        /// The identifier is built from the full type name, so renaming the class or moving it to
        /// another namespace changes the value passed to GuidUtils.Create.
        /// </summary>
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29016).ToString());

        public override string Description => "Structure to store order Id in DB.";

        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2019, 2, 13);

        /// <summary>
        /// The connection is passed through untouched as an object to DatabaseUtils.ExecuteNonQuery
        /// for every batch. The method returns true only when each batch reports success.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            // The batches are queued in reference order: the Systems key before Orders, which
            // references it, and Orders before the element foreign keys, which reference both. The
            // column additions come before the procedure rewrites, which insert into IDOrder.
            var query = new List<string>
            {
                AddSystemsPk,
                CreateTableOrders
            };
            // Produces one batch per entry in Tables, in array order, by substituting the name
            // into ModifyElementsTable, which gives five batches between CreateTableOrders and the
            // procedure changes.
            query.AddRange(Tables.Select(x => string.Format(ModifyElementsTable, x)).ToList());
            // The procedure rewrites come after every table has its IDOrder column, because each
            // insert list names that column.
            query.Add(AlterCreateCKey);
            query.Add(AlterCreateCylinder);
            query.Add(AlterCreateElectronicKey);
            query.Add(AlterCreateRemotePd);
            query.Add(AlterCreateKeyGroup);
            // All stops at the first batch whose result is false, so later batches are not
            // attempted. Nothing in this method undoes the batches that already ran before the
            // failure. An exception thrown by a call is not caught here.
            return query.All(c => DatabaseUtils.ExecuteNonQuery(connection, c).Result);
        }

    }
}
