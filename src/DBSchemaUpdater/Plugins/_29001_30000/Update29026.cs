/*
 * Defines one schema-update step that removes the AccessesOffset column from the Cylinders table,
 * along with the database objects built around it. ApplyUpdate builds one ordered list of SQL
 * texts and runs each one on the given connection. First it drops three stored procedures. Next it
 * redefines two procedures without that column, then clears constraints on the column and rebuilds
 * the clustered index. The column is dropped last. The run stops at the first statement whose
 * execution reports false.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    /// <summary>
    /// Version 29026 of the plugin chain. The step is identified by SchemaVersion and ID and
    /// described by ReleaseDateTime and Description, and all of its work happens in ApplyUpdate.
    /// </summary>
    public class Update29026 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Hides the base Clone with a shallow MemberwiseClone. All SQL texts here are const or
        /// static, so the copy shares them, and only the two initialized auto-property values are
        /// copied per instance.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override int SchemaVersion => 29026;
        /// <summary>
        /// The GUID comes from a namespace constant and the type's full name, so renaming the class
        /// or moving it to another namespace changes the input, and therefore this ID.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29026).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 04, 09);
        public override string Description => "Remove AccessesOffset";

        /// <summary>
        /// Uses DROP_EXISTING = ON to redefine the existing clustered index in one step with
        /// exactly IDInstallation, IDSystem, ID and Deleted. It runs before DropAccessesOffset
        /// because SQL Server refuses to drop a column that an index still references.
        /// </summary>
        private const string RebuildCylindersIndexWithoutAccessesOffset = @"
CREATE UNIQUE CLUSTERED INDEX [Cylinders_IND_IDInstallation_IDSystem_ID] ON [dbo].[Cylinders]
(
    [IDInstallation] ASC,
    [IDSystem] ASC,
    [ID] ASC,
    [Deleted] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = ON, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
";

        /// <summary>
        /// Runs last in ApplyUpdate, after the constraints on the column are cleared and the index
        /// is rebuilt, since SQL Server refuses to drop a column that a constraint or index still
        /// depends on.
        /// </summary>
        private const string DropAccessesOffset = @"
ALTER TABLE Cylinders DROP COLUMN AccessesOffset
";

        /// <summary>
        /// Each name is placed into DropProcedurePattern, and these drops run before any other
        /// statement in ApplyUpdate. If a name does not exist on the server, DROP PROCEDURE raises
        /// an error and the update stops at that point.
        /// </summary>
        private static readonly string[] ProceduresToDrop =
        {
            "SynchroniceAllCylindersOffsetByIDSystem",
            "GetCylinderByAccessesOffset",
            "UpdateCylinderByID"
        };

        /// <summary>
        /// The placeholder {0} takes one unquoted name from ProceduresToDrop inside brackets, in
        /// the cylinders schema.
        /// </summary>
        private const string DropProcedurePattern = @"
DROP PROCEDURE [cylinders].[{0}]
";

        private const string AlterCreateCylindersRange = @"
ALTER PROCEDURE [cylinders].[CreateCylindersRange]
    @FirstCylinderID int = 0,
    @HowManyCylinders int = 0,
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
    @Total int OUTPUT
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @err int = 0
    SET @Total = 0
    --   1.Create temp tables. (we use temp tables not variable ones just in case big number of rows are procesed)

    SELECT * INTO #CreateCylindersASac  FROM cylinders WHERE 1=2
    SELECT * INTO #CreateCylindersASac1 FROM cylinders WHERE 1=2
    SELECT @err = @@error
    IF @err <> 0 BEGIN SELECT @err RETURN @err END
    --   2.Prepare origin table.
    -- declare counters
    DECLARE @Comptador INT = 0;  -- rows inserted counter
    DECLARE @Increment INT = 1;  -- how many rows are inserted in one round
    DECLARE @BigProcess INT = -1; -- flag
    -- insert one rows
    INSERT INTO #CreateCylindersASac1 (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus,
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
         IDAux, Model,LockingsSideB, RecordVersion)
    VALUES (@IDInstallation, @IDSystem, 0, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,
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
         @IDAux, @Model, @LockingsSideB,@RecordVersion)

    SELECT @err = @@error
    IF @err <> 0 BEGIN SELECT @err RETURN @err END
    --
    IF @HowManyCylinders > 50  -- if we insert more than 50 cylinders we insert 10 rows per round
        BEGIN
            --      Running BigProcess chunks of 10 rows.
            INSERT INTO #CreateCylindersASac1 SELECT * FROM  #CreateCylindersASac1  -- 2 rows now in #CreateCylindersASac1
            INSERT INTO #CreateCylindersASac1 SELECT * FROM  #CreateCylindersASac1  -- 4 rows now in #CreateCylindersASac1
            INSERT INTO #CreateCylindersASac1 SELECT * FROM  #CreateCylindersASac1  -- 8 rows now in #CreateCylindersASac1
            INSERT INTO #CreateCylindersASac1 SELECT TOP 2 * FROM  #CreateCylindersASac1 -- 10 rows now in #CreateCylindersASac1
            SET @Increment = 10  -- how many rows we will insert per round
            SET @BigProcess = 1  -- flag we are inserting more than one row per round
        END
    SELECT @err = @@error
    IF @err <> 0 BEGIN SELECT @err RETURN @err END
    --   2.Prepare origin table. Done

    --   3.Insert a lot of rows.
    -- Start inserting in temp table
    WHILE @Comptador < @HowManyCylinders
    BEGIN
        INSERT INTO #CreateCylindersASac SELECT * FROM  #CreateCylindersASac1
        SET @Comptador = @Comptador + @Increment
        IF @BigProcess = 1
            IF (@Comptador + @Increment ) >= @HowManyCylinders  -- we overflow the total of rows in the next round?
                BEGIN  -- yes, so we insert one by one just to the correct number
                    WHILE @Comptador < @HowManyCylinders
                        BEGIN
                            INSERT INTO #CreateCylindersASac SELECT TOP 1 * FROM  #CreateCylindersASac1
                            SET @Comptador = @Comptador + 1
                        END
                END
    END
    SELECT @err = @@error
    IF @err <> 0 BEGIN SELECT @err RETURN @err END

    -- Check number of rows created
    DECLARE @CountRows int = ( SELECT COUNT(*) from #CreateCylindersASac )

    IF @CountRows <> @HowManyCylinders RETURN -1
    --   3.Insert a lot of rows. Done

    SET TRANSACTION ISOLATION LEVEL SERIALIZABLE

    BEGIN TRANSACTION
        DECLARE @id INT 
        SET @id = @FirstCylinderID -1
        UPDATE #CreateCylindersASac    SET @id = id = @id + 1
    COMMIT TRANSACTION 

    -- WE END THE LAST TRANSACCTION SO WE CAN PARALLELIZE AGAIN
    --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table
    CREATE UNIQUE INDEX #IX ON #CreateCylindersASac ( IDInstallation ASC, IDSystem ASC, ID ASC, Deleted ASC)
    SELECT @err = @@error
    IF @err <> 0 BEGIN SELECT @err RETURN @err END
    --   4.Update ID on rows.Done

    --   5.Insert in Cylinders.
    INSERT INTO Cylinders SELECT * FROM  #CreateCylindersASac
    SELECT @err = @@error
    IF @err <> 0 BEGIN SELECT @err RETURN @err END
    --   5.Insert in Cylinders.Done

    --   6.Drop work tables.
    DROP TABLE #CreateCylindersASac
    DROP TABLE #CreateCylindersASac1
    --   6.Drop work tables.Done
    --   7.Count new total of Cylinders
    SET @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
    --
    SELECT 1
    -- Proces Completed.
END;
";

        /// <summary>
        /// Redefines GetCylinderSidesTypeAndACLIQ to return side types, the A-side CLIQ identity
        /// and RecordVersion for one cylinder, with no reference to AccessesOffset. There is no
        /// Deleted filter, so a deleted row with a matching ID is returned too, and an unknown ID
        /// yields an empty result set.
        /// </summary>
        private const string AlterGetCylinderSidesTypeAndACliq = @"
ALTER PROCEDURE [cylinders].[GetCylinderSidesTypeAndACLIQ]
    @IDInstallation int,
    @IDSystem int,
    @IDCylinder int
AS
BEGIN
    SET NOCOUNT ON;
    SELECT SideTypeA, SideTypeB, CLIQIdentityA_Group, CLIQIdentityA_ID, RecordVersion
      FROM dbo.Cylinders
     WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @IDCylinder
END;
";

        /// <summary>
        /// Takes the connection as object and passes it unchanged to every
        /// DatabaseUtils.ExecuteNonQuery call. It returns true only when every statement in the
        /// list reports success.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            // Sets the fixed execution order: three procedure drops, then the two ALTER PROCEDURE
            // texts, the constraint drop built for Cylinders.AccessesOffset, the index rebuild,
            // and finally the column drop. Each text is sent as its own batch, which SQL Server
            // requires because ALTER PROCEDURE must be the first statement in a batch.
            foreach (var sql in ProceduresToDrop
                                .Select(p => string.Format(DropProcedurePattern, p))
                                .Concat(new[]
                                {
                                    AlterCreateCylindersRange,
                                    AlterGetCylinderSidesTypeAndACliq,
                                    DropConstraints.CreateDropConstraintsFor("Cylinders", "AccessesOffset"),
                                    RebuildCylindersIndexWithoutAccessesOffset,
                                    DropAccessesOffset
                                }))
            {
                // Reads the Result of the call to learn whether this statement succeeded before
                // the next one is sent. Later statements depend on earlier ones, so execution must
                // not continue past a failure.
                if (!DatabaseUtils.ExecuteNonQuery(connection, sql).Result)
                {
                    // Stops at the first failure and leaves the remaining statements unrun. This
                    // method does not undo the statements that already ran.
                    return false;
                }
            }

            // Reached only after all eight SQL texts, the three drops plus the five listed
            // statements, have reported success.
            return true;
        }
    }
}
