/*
 * Schema migration step that, on a ready connection, sends one ALTER PROCEDURE replacing
 * [cylinders].[CreateCylindersRange] and reports the outcome as a Boolean. The procedure it
 * installs works in stages. It builds one template cylinder row from its parameters and copies it
 * into a staging temp table as many times as requested. It then numbers the copies with
 * consecutive IDs and access offsets and bulk-inserts them into Cylinders. The remaining members
 * identify the step, with the ID and release date computed lazily into two private fields.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// One migration step; applying it replaces the body of [cylinders].[CreateCylindersRange]. The
    /// other members only identify the step.
    /// </summary>
    public class Update10891 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached step ID; default(Guid) marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed from the class's full type name on first read and cached, so renaming
                // or moving the class changes the input.
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "Alter the store procedure  [cylinders].[CreateCylindersRange]";
            }
        }
        /// <summary>
        /// A literal rather than a derived value, so unlike ID it stays the same if the class is
        /// renamed.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 10891;
            }
        }

        /// <summary>
        /// Cached release date, filled by the getter below.
        /// </summary>
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Cached on first read; default(DateTime) marks the value as not yet set.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 4, 28);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow; the cached ID and release date travel with the copy.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Only the stored procedure definition changes here; no cylinder rows are created until
        /// something later calls the procedure. The result is false on a connection that is not
        /// ready or on any exception, and otherwise it is the task's Boolean.
        /// </summary>
        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready makes the step report failure without sending
                // anything.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;


                // Every parameter except @Total has a default, so callers pass only what differs,
                // and @Total is set to 0 before any work. SELECT * INTO with WHERE 1=2 creates two
                // empty temp tables with the Cylinders column layout, which lets the final INSERT
                // INTO Cylinders SELECT * line up column by column. The template row goes into
                // #CreateCylindersASac1 with ID, Deleted and AccessesOffset set to 0. ID and
                // AccessesOffset are overwritten later, while Deleted stays 0.
                var sCommand = @"  ALTER PROCEDURE [cylinders].[CreateCylindersRange]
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
         AccessesOffset,IDAux, Model,LockingsSideB, RecordVersion)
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
         0, @IDAux, @Model, @LockingsSideB,@RecordVersion )
   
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

   --   4.Update ID and AccessesOffset on rows.'
   -- WE DONT WANT TO PARALLELIZE THIS ONE TO AVOID DUPLICATE VALUES
   SET TRANSACTION ISOLATION LEVEL SERIALIZABLE

   BEGIN TRANSACTION
      DECLARE @id INT 
      SET @id = @FirstCylinderID -1
      UPDATE #CreateCylindersASac    SET @id = id = @id + 1
   COMMIT TRANSACTION 
   -- now get the AccessesOffset for the first cylinder
   DECLARE @NewAccessesOffset int = 0 
   SET @NewAccessesOffset  = ( SELECT COUNT(*) +1 FROM Cylinders WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND Deleted = 0 )
   
   BEGIN TRANSACTION
      DECLARE @AccessesOffset INT 
      SET @AccessesOffset = @NewAccessesOffset -1
      UPDATE #CreateCylindersASac SET @AccessesOffset = AccessesOffset = @AccessesOffset + 1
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
END    ;";

                // The whole string is one ALTER PROCEDURE statement, and SQL Server requires that
                // to be the first statement in its batch, so nothing can be placed in front of it
                // in this text.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sCommand);
                // Blocks until the command finishes; an exception from the task surfaces here and
                // lands in the catch.
                task.Wait();
                // Read after Wait, so it does not block again. Its value is whatever
                // DatabaseUtils.ExecuteNonQuery reports as success.
                return task.Result;
            }
            catch
            {
                // Every failure, including ALTER on a database where the procedure does not exist
                // yet, is reported only as false and the exception is dropped.
                return false;
            }
        }


    }
}
