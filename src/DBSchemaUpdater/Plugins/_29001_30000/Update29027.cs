/*
 * Moves the per-side data of each cylinder out of the Cylinders table into a new CylinderSides
 * table keyed by installation, system, cylinder and side. ApplyUpdate builds an ordered list of
 * statements. The list creates the table, copies each cylinder's A and B columns into two side
 * rows, and drops stored procedures in the cylinders, systems and statistics schemas. It then
 * drops the constraints on each column being removed and finally the columns themselves. The
 * statements run one after another on the same connection, and the first one that reports failure
 * stops the rest.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    /// <summary>
    /// Update _29027, Split cylinder sides into separate table.
    /// </summary>
    public class Update29027 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The columns are declared in the same order as the SELECT lists in MigrateCyliderSides,
        /// because those INSERTs name no target columns and map values by position, so adding or
        /// moving a column here needs the same change in both SELECTs. The defaults fill only
        /// columns an INSERT leaves out, so they do not apply to migrated rows. The Systems foreign
        /// key pairs IDSystem with Systems.ID and IDInstallation with Systems.IDInstallation.
        /// </summary>
        private const string CreateCyliderSidesTable = @"
CREATE TABLE [dbo].[CylinderSides](
[IDInstallation] [int] NOT NULL,
[IDSystem] [int] NOT NULL,
[IDCylinder] [int] NOT NULL,
[Side] [tinyint] NOT NULL,
[SideType] [tinyint] NOT NULL,
[Length] [varchar](20) NULL,
[Lockings] [tinyint] NOT NULL DEFAULT ((0)),
[CLIQIdentity_Group] [int] NOT NULL DEFAULT ((0)),
[CLIQIdentity_ID] [int] NOT NULL DEFAULT ((0)),
[Mode] [tinyint] NOT NULL DEFAULT ((1)),
[DateTime] [datetime2](7) NOT NULL DEFAULT ('1900/01/01'),
[SerialNumber] [int] NOT NULL DEFAULT ((0)),
[IDElectronicProductUsed] [int] NOT NULL DEFAULT ((0)),
[IDElectronicProductAssigned] [int] NOT NULL DEFAULT ((0)),
[Hardware_CompVersion] [int] NULL DEFAULT ((0)),
[Hardware_BoardDateStamp] [smalldatetime] NULL DEFAULT ('1900/01/01'),
[Wafer_Sort] [smalldatetime] NULL DEFAULT ('1900/01/01'),
[Wafer_Lot] [char](6) NULL DEFAULT ((0)),
[Wafer_Number] [int] NULL DEFAULT ((0)),
[Wafer_CoordinateX] [int] NULL DEFAULT ((0)),
[Wafer_CoordinateY] [int] NULL DEFAULT ((0)),
[Options_AA] [varbinary](8) NULL DEFAULT (0x0000000000000000),
[Options_C] [varbinary](8) NULL DEFAULT (0x0000000000000000),
[Firmware_DownloadedStatus] [tinyint] NULL DEFAULT ((1)),
[Firmware_BoardFCode] [tinyint] NULL DEFAULT ((0)),
[Firmware_BoardAACode] [tinyint] NULL DEFAULT ((0)),
[Firmware_BoardFlavorCode] [int] NULL DEFAULT ((0)),
[Firmware_BoardMajorVersion] [tinyint] NULL DEFAULT ((0)),
[Firmware_BoardMinorVersion] [tinyint] NULL DEFAULT ((0)),
[Firmware_BoardStamp] [int] NULL DEFAULT ((0)),

 CONSTRAINT [CylinderSides_Primary_Key] PRIMARY KEY NONCLUSTERED 
(
[IDInstallation] ASC,
[IDSystem] ASC,
[IDCylinder] ASC,
[Side] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY],

CONSTRAINT [FK_CylinderSides_Systems] FOREIGN KEY([IDSystem], [IDInstallation])
REFERENCES [dbo].[Systems] ([ID], [IDInstallation]),

CONSTRAINT [FK_CylinderSides_CylinderId] FOREIGN KEY([IDInstallation], [IDSystem], [IDCylinder])
REFERENCES [dbo].[Cylinders] ([IDInstallation], [IDSystem], [ID])

) ON [PRIMARY]";

        /// <summary>
        /// Each cylinder becomes two rows. The first INSERT writes Side 1 from the A columns and
        /// the second writes Side 2 from the B columns, so cylinder 7 in system 3 yields rows (…,
        /// 3, 7, 1) and (…, 3, 7, 2). Side A takes Lockings from the Lockings column and side B
        /// from LockingsSideB. A NULL in a source column mapped to a NOT NULL target, such as
        /// Lockings or Mode, makes the insert fail.
        /// </summary>
        private const string MigrateCyliderSides = @"
INSERT INTO dbo.[CylinderSides] select [IDInstallation], [IDSystem], [ID], 1, [SideTypeA], [LengthA], [Lockings], [CLIQIdentityA_Group], [CLIQIdentityA_ID], [ProgrammingInfoA_Mode],[ProgrammingInfoA_DateTime],[ProgrammingInfoA_SerialNumber],[ProgrammingInfoA_IDElectronicProductUsed],[IDElectronicProductAssignedA],[ProgrammingInfoA_Hardware_CompVersion],[ProgrammingInfoA_Hardware_BoardDateStamp],[ProgrammingInfoA_Wafer_Sort],[ProgrammingInfoA_Wafer_Lot],[ProgrammingInfoA_Wafer_Number],[ProgrammingInfoA_Wafer_CoordinateX],[ProgrammingInfoA_Wafer_CoordinateY],[ProgrammingInfoA_Options_AA],[ProgrammingInfoA_Options_C],[ProgrammingInfoA_Firmware_DownloadedStatus],[ProgrammingInfoA_Firmware_BoardFCode],[ProgrammingInfoA_Firmware_BoardAACode],[ProgrammingInfoA_Firmware_BoardFlavorCode],[ProgrammingInfoA_Firmware_BoardMajorVersion],[ProgrammingInfoA_Firmware_BoardMinorVersion],[ProgrammingInfoA_Firmware_BoardStamp] from dbo.Cylinders
INSERT INTO dbo.[CylinderSides] select [IDInstallation], [IDSystem], [ID], 2, [SideTypeB], [LengthB], [LockingsSideB], [CLIQIdentityB_Group], [CLIQIdentityB_ID], [ProgrammingInfoB_Mode],[ProgrammingInfoB_DateTime],[ProgrammingInfoB_SerialNumber],[ProgrammingInfoB_IDElectronicProductUsed],[IDElectronicProductAssignedB],[ProgrammingInfoB_Hardware_CompVersion],[ProgrammingInfoB_Hardware_BoardDateStamp],[ProgrammingInfoB_Wafer_Sort],[ProgrammingInfoB_Wafer_Lot],[ProgrammingInfoB_Wafer_Number],[ProgrammingInfoB_Wafer_CoordinateX],[ProgrammingInfoB_Wafer_CoordinateY],[ProgrammingInfoB_Options_AA],[ProgrammingInfoB_Options_C],[ProgrammingInfoB_Firmware_DownloadedStatus],[ProgrammingInfoB_Firmware_BoardFCode],[ProgrammingInfoB_Firmware_BoardAACode],[ProgrammingInfoB_Firmware_BoardFlavorCode],[ProgrammingInfoB_Firmware_BoardMajorVersion],[ProgrammingInfoB_Firmware_BoardMinorVersion],[ProgrammingInfoB_Firmware_BoardStamp] from dbo.Cylinders";

        /// <summary>
        /// Runs as one batch, and each named procedure must exist, because DROP PROCEDURE without
        /// IF EXISTS raises an error for a missing one.
        /// </summary>
        private const string DropCyliderProcedures = @"
DROP PROCEDURE [cylinders].[CreateCylindersRange]
DROP PROCEDURE [cylinders].[GetAllCylindersRangeBySystem]
DROP PROCEDURE [cylinders].[GetCylinderByID]
DROP PROCEDURE [cylinders].[GetCylinderSidesTypeAndACLIQ]
DROP PROCEDURE [cylinders].[GetCylindersIDSideRangeBySystem]
DROP PROCEDURE [cylinders].[GetCylindersRangeBySystem]
DROP PROCEDURE [cylinders].[GetCylindersToProgram]
DROP PROCEDURE [cylinders].[GetElectronicProductsUsedInCylinders]
DROP PROCEDURE [cylinders].[GetNumCylindersByType]
DROP PROCEDURE [cylinders].[RestoreCylinderFromBackup]
DROP PROCEDURE [cylinders].[SelectAllCylindersByIDSystem]
DROP PROCEDURE [cylinders].[SelectCylindersToUploadToDCSByIDSystem]
DROP PROCEDURE [cylinders].[SetCylinderElectronicProductAssigned]
DROP PROCEDURE [cylinders].[SetCylinderField]
DROP PROCEDURE [cylinders].[SetCylinderProgrammingInformation]
DROP PROCEDURE [cylinders].[SetCylinderSideCLIQIdentity]
DROP PROCEDURE [cylinders].[SetCylinderSidesType]
DROP PROCEDURE [cylinders].[SetCylinderTraceabilityInformation]
DROP PROCEDURE [cylinders].[DeleteCylinderByID]
DROP PROCEDURE [cylinders].[DeleteCylindersBySystem]
DROP PROCEDURE [cylinders].[ExistsMarking]
DROP PROCEDURE [cylinders].[GetCylinderField]
DROP PROCEDURE [cylinders].[GetNumCylinders]
DROP PROCEDURE [cylinders].[SetBroken]
DROP PROCEDURE [cylinders].[SetCylinderMarking]
DROP PROCEDURE [cylinders].[SetDeleted]
DROP PROCEDURE [cylinders].[SetLockings]
DROP PROCEDURE [cylinders].[TransferCylindersToReseller]
DROP PROCEDURE [systems].[CheckIfAnyCylinderProgrammed]
DROP PROCEDURE [statistics].[GetSystemStatistics]";

        /// <summary>
        /// This instance field reads the static ColumnsToDrop even though the array is declared
        /// below it; this works because static initializers finish before any instance is built.
        /// string.Join yields a single ALTER TABLE that drops every listed column at once, as in
        /// DROP COLUMN Lockings,LockingsSideB,….
        /// </summary>
        private readonly string DropColumns = $@"
ALTER TABLE [dbo].[Cylinders]
DROP COLUMN {string.Join(",", ColumnsToDrop)};";

        /// <summary>
        /// Lists the side-specific Cylinders columns that MigrateCyliderSides copies out. It feeds
        /// both the per-column constraint drops and DropColumns, so a column added here is handled
        /// by both steps.
        /// </summary>
        private static readonly string[] ColumnsToDrop = new[]
        {
            "Lockings",
            "LockingsSideB",
            "SideTypeA",
            "SideTypeB",
            "LengthA",
            "LengthB",
            "CLIQIdentityA_Group",
            "CLIQIdentityA_ID",
            "ProgrammingInfoA_Mode",
            "ProgrammingInfoA_DateTime",
            "ProgrammingInfoA_SerialNumber",
            "ProgrammingInfoA_IDElectronicProductUsed",
            "IDElectronicProductAssignedA",
            "ProgrammingInfoA_Hardware_CompVersion",
            "ProgrammingInfoA_Hardware_BoardDateStamp",
            "ProgrammingInfoA_Wafer_Sort",
            "ProgrammingInfoA_Wafer_Lot",
            "ProgrammingInfoA_Wafer_Number",
            "ProgrammingInfoA_Wafer_CoordinateX",
            "ProgrammingInfoA_Wafer_CoordinateY",
            "ProgrammingInfoA_Options_AA",
            "ProgrammingInfoA_Options_C",
            "ProgrammingInfoA_Firmware_DownloadedStatus",
            "ProgrammingInfoA_Firmware_BoardFCode",
            "ProgrammingInfoA_Firmware_BoardAACode",
            "ProgrammingInfoA_Firmware_BoardFlavorCode",
            "ProgrammingInfoA_Firmware_BoardMajorVersion",
            "ProgrammingInfoA_Firmware_BoardMinorVersion",
            "ProgrammingInfoA_Firmware_BoardStamp",
            "CLIQIdentityB_Group",
            "CLIQIdentityB_ID",
            "ProgrammingInfoB_Mode",
            "ProgrammingInfoB_DateTime",
            "ProgrammingInfoB_SerialNumber",
            "ProgrammingInfoB_IDElectronicProductUsed",
            "IDElectronicProductAssignedB",
            "ProgrammingInfoB_Hardware_CompVersion",
            "ProgrammingInfoB_Hardware_BoardDateStamp",
            "ProgrammingInfoB_Wafer_Sort",
            "ProgrammingInfoB_Wafer_Lot",
            "ProgrammingInfoB_Wafer_Number",
            "ProgrammingInfoB_Wafer_CoordinateX",
            "ProgrammingInfoB_Wafer_CoordinateY",
            "ProgrammingInfoB_Options_AA",
            "ProgrammingInfoB_Options_C",
            "ProgrammingInfoB_Firmware_DownloadedStatus",
            "ProgrammingInfoB_Firmware_BoardFCode",
            "ProgrammingInfoB_Firmware_BoardAACode",
            "ProgrammingInfoB_Firmware_BoardFlavorCode",
            "ProgrammingInfoB_Firmware_BoardMajorVersion",
            "ProgrammingInfoB_Firmware_BoardMinorVersion",
            "ProgrammingInfoB_Firmware_BoardStamp",
        };

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same immutable DropColumns
        /// string.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29027;
        /// <summary>
        /// The ID is derived from the full type name under GuidUtils.DnsNamespace, so renaming or
        /// moving this class changes the input it is built from.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29027).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 7, 18);
        public override string Description => "Split cylinder sides into another table.";

        public override bool ApplyUpdate(object connection)
        {
            // Table creation and the data copy come before the column drops, because the copy
            // reads the columns that are removed afterwards.
            var queries = new List<string> { CreateCyliderSidesTable, MigrateCyliderSides, DropCyliderProcedures };
            // Adds one statement per column from DropConstraints, queued ahead of DropColumns,
            // because SQL Server refuses to drop a column that a constraint such as a default
            // still depends on.
            queries.AddRange(ColumnsToDrop.Select(c => DropConstraints.CreateDropConstraintsFor("Cylinders", c)));
            queries.Add(DropColumns);

            // Statements run in list order, each blocking on its Result, and All returns false at
            // the first failure without running the rest.
            return queries.All(query => DatabaseUtils.ExecuteNonQuery(connection, query).Result);
        }
    }
}
