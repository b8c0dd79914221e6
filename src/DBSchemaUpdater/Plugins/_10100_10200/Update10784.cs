/*
 * Defines one schema update step that replaces the SQL Server procedure
 * [cylinders].[CreateCylindersRange]. The new version bulk-creates cylinder rows from a single set
 * of parameter values and returns, in the @Total output parameter, the number of non-deleted
 * cylinders for the given installation and system. The step is identified by read-only properties;
 * ID and ReleaseDateTime are computed on first read and cached in the two private fields.
 * ApplyUpdate checks the connection, sends the whole ALTER PROCEDURE text as one non-query
 * command, blocks on the returned task and reduces the outcome to a bool. Inside the procedure the
 * work tables are made with SELECT * INTO from cylinders, so their columns match Cylinders in name
 * and order, and the final INSERT ... SELECT * relies on that.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DataModel;
using CustomExceptions;

namespace DBSchemaUpdater.Plugins._10100_10200 {
    /// <summary>
    /// Its own state is only the two cached property values below; the SQL text is a constant
    /// inside ApplyUpdate.
    /// </summary>
    public class Update10784 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        #region Private fields

        /// <summary>
        /// Holds the ID once it has been computed; it stays at its default value until ID is first
        /// read.
        /// </summary>
        private System.Guid _Guid;

        /// <summary>
        /// Caches the release date; its default value means ReleaseDateTime has not been read yet.
        /// </summary>
        private DateTime _ReleaseDateTime;

        #endregion Private fields

        #region Public Properties

        /// <summary>
        /// The ID comes from the type name, so renaming or moving this class changes the ID of this
        /// step.
        /// </summary>
        public override System.Guid ID {
            get {
                // The default value doubles as the "not computed" marker, so the GUID is created
                // on the first read and the cached field is returned afterwards.
                if (_Guid == default(Guid)) {
                    // GetType() returns the runtime type, so a subclass of this step would derive
                    // its ID from its own full type name rather than from this class's name.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Fixed text naming the procedure this step alters and the output it adds.
        /// </summary>
        public override string Description {
            get {
                return "ALTER PROCEDURE [cylinders].[CreateCylindersRange] return new total of cylinders ";
            }
        }

        /// <summary>
        /// The step number is a constant that matches the numeric suffix of the class name, while
        /// the ID is derived from the type name itself.
        /// </summary>
        public override int SchemaVersion { get { return 10784; } }

        public override DateTime ReleaseDateTime {
            get {
                // Same lazy pattern as ID: the default DateTime marks the field as unset, and the
                // fixed release date is stored on first read.
                if (_ReleaseDateTime == default(DateTime)) {
                    _ReleaseDateTime = new DateTime(2016, 3, 29);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public methods

        /// <summary>
        /// MemberwiseClone makes a shallow copy; both cached fields are value types, so the copy
        /// keeps whatever ID and date were already computed, and a later lazy fill in one object
        /// does not affect the other.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection) {
            try {
                // When the helper reports the connection unusable, the step ends with false and no
                // SQL is sent, so the return value alone does not tell this case apart from a
                // failed ALTER.
                if (false == DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Numbering uses the compound assignment SET @id = id = @id + 1, which writes @id
                // + 1 into each row and carries that value on, so with @FirstCylinderID = 40 and
                // three rows the IDs are 41, 42 and 43, in no fixed row order. The unique index on
                // (IDInstallation, IDSystem, ID, Deleted) fails to build if two rows share a key,
                // and that error is returned. Each @@error check covers only the statement just
                // before it; on failure the code is selected as a result set and then returned. On
                // success @Total holds the count of non-deleted rows for the installation and
                // system, and a final SELECT 1 follows.
                const string UPDATE_QRY =
                " ALTER PROCEDURE [cylinders].[CreateCylindersRange]\r\n"+
            "   @FirstCylinderID int = 0,\r\n"+
            "   @HowManyCylinders int = 0,\r\n" +
            "    @IDInstallation int = 0,\r\n" +
            "   @IDSystem int = 0,\r\n" +
            "   @Name nvarchar(100) = null, \r\n" +
            "   @SecondName nvarchar(50) = null, \r\n" +
            "   @Marking nchar(25) = null,\r\n" +
            "   @AlternativeMarking nvarchar(25) = null,\r\n" +
            "   @Color nvarchar(30) = null,\r\n" +
            "   @Locktype nvarchar(30) = null,\r\n" +
            "   @Notes nvarchar(max) = null,\r\n" +
            "   @CreationPlace tinyint = 0,\r\n" +
            "   @InstalledStatus tinyint = 0,\r\n" +
            "   @Location nvarchar(50) = null,\r\n" +
            "   @Broken bit = 0,\r\n" +
            "   @SideTypeA tinyint = 0,\r\n" +
            "   @SideTypeB tinyint = 0,\r\n" +
            "   @LengthA nchar(20) = null,\r\n" +
            "   @LengthB nchar(20) = null,\r\n" +
            "    @Lockings tinyint = 16,\r\n" +
            "    @Replaced tinyint = 0,\r\n" +
            "    @CLIQIdentityA_Group int = 0,\r\n" +
            "   @CLIQIdentityA_ID int = 0,   \r\n" +
            "   @ProgrammingInfoA_Mode tinyint = 1,\r\n" +
            "   @ProgrammingInfoA_DateTime datetime2(7) = '1900/01/01',\r\n" +
            "   @ProgrammingInfoA_SerialNumber int = 0,\r\n" +
            "   @ProgrammingInfoA_IDElectronicProductUsed int = 0,\r\n" +
            "   @IDElectronicProductAssignedA int = 0,\r\n" +
            "   @ProgrammingInfoA_Hardware_CompVersion int = 0,\r\n" +
            "   @ProgrammingInfoA_Hardware_BoardDateStamp smalldatetime = '1900/01/01',\r\n" +
            "   @ProgrammingInfoA_Wafer_Sort smalldatetime = '1900/01/01',\r\n" +
            "   @ProgrammingInfoA_Wafer_Lot char(6) = 0,\r\n" +
            "   @ProgrammingInfoA_Wafer_Number int = 0,\r\n" +
            "   @ProgrammingInfoA_Wafer_CoordinateX int = 0,\r\n" +
            "   @ProgrammingInfoA_Wafer_CoordinateY int = 0,\r\n" +
            "   @ProgrammingInfoA_Options_AA varbinary(8) = 0x0000000000000000,\r\n" +
            "   @ProgrammingInfoA_Options_C varbinary(8) = 0x0000000000000000,\r\n" +
            "   @ProgrammingInfoA_Firmware_DownloadedStatus tinyint = 1,\r\n" +
            "   @ProgrammingInfoA_Firmware_BoardFCode tinyint = 0,\r\n" +
            "   @ProgrammingInfoA_Firmware_BoardAACode tinyint = 0,\r\n" +
            "   @ProgrammingInfoA_Firmware_BoardFlavorCode int = 0,\r\n" +
            "   @ProgrammingInfoA_Firmware_BoardMajorVersion tinyint = 0,\r\n" +
            "   @ProgrammingInfoA_Firmware_BoardMinorVersion tinyint = 0,\r\n" +
            "   @ProgrammingInfoA_Firmware_BoardStamp int = 0,\r\n" +
            "    @CLIQIdentityB_Group int = 0,\r\n" +
            "   @CLIQIdentityB_ID int = 0,   \r\n" +
            "   @ProgrammingInfoB_Mode tinyint = 1,\r\n" +
            "   @ProgrammingInfoB_DateTime datetime2(7) = '1900/01/01',\r\n" +
            "   @ProgrammingInfoB_SerialNumber int = 0,\r\n" +
            "   @ProgrammingInfoB_IDElectronicProductUsed int = 0,\r\n" +
            "   @IDElectronicProductAssignedB int = 0,\r\n" +
            "   @ProgrammingInfoB_Hardware_CompVersion int = 0,\r\n" +
            "   @ProgrammingInfoB_Hardware_BoardDateStamp smalldatetime = '1900/01/01',\r\n" +
            "   @ProgrammingInfoB_Wafer_Sort smalldatetime = '1900/01/01',\r\n" +
            "   @ProgrammingInfoB_Wafer_Lot char(6) = 0,\r\n" +
            "   @ProgrammingInfoB_Wafer_Number int = 0,\r\n" +
            "   @ProgrammingInfoB_Wafer_CoordinateX int = 0,\r\n" +
            "   @ProgrammingInfoB_Wafer_CoordinateY int = 0,\r\n" +
            "   @ProgrammingInfoB_Options_AA varbinary(8) = 0x0000000000000000,\r\n" +
            "   @ProgrammingInfoB_Options_C varbinary(8) = 0x0000000000000000,\r\n" +
            "   @ProgrammingInfoB_Firmware_DownloadedStatus tinyint = 1,\r\n" +
            "   @ProgrammingInfoB_Firmware_BoardFCode tinyint = 0,\r\n" +
            "   @ProgrammingInfoB_Firmware_BoardAACode tinyint = 0,\r\n" +
            "   @ProgrammingInfoB_Firmware_BoardFlavorCode int = 0,\r\n" +
            "   @ProgrammingInfoB_Firmware_BoardMajorVersion tinyint = 0,\r\n" +
            "   @ProgrammingInfoB_Firmware_BoardMinorVersion tinyint = 0,\r\n" +
            "   @ProgrammingInfoB_Firmware_BoardStamp int = 0,\r\n" +
            "    @AccessesOffset int = 0,\r\n" +
            "    @IDAux int = 0,\r\n" +
            "    @Model nvarchar(50) = null,\r\n" +
            "    @LockingsSideB tinyint = 16,\r\n" +
            "    @RecordVersion int = 1,\r\n" +
            "   @Total int OUTPUT\r\n" +
            "AS     \r\n" +
            "BEGIN\r\n" +
            "    SET NOCOUNT ON;\r\n" +
            "   DECLARE @err int = 0\r\n" +

            "   SET @Total = 0 \r\n" +
            "   --   1.Create temp tables. (we use temp tables not variable ones just in case big number of rows are procesed)\r\n\r\n" +
            "   SELECT * INTO #CreateCylindersASac  FROM cylinders WHERE 1=2 \r\n" +
            "   SELECT * INTO #CreateCylindersASac1 FROM cylinders WHERE 1=2 \r\n" +
            "   SELECT @err = @@error \r\n" +
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n" +
            "   --   2.Prepare origin table.\r\n" +
            "   -- declare counters\r\n" +
            "   DECLARE @Comptador INT = 0;  -- rows inserted counter\r\n" +
            "   DECLARE @Increment INT = 1;  -- how many rows are inserted in one round\r\n" +
            "   DECLARE @BigProcess INT = -1; -- flag \r\n" +
            "   -- insert one rows\r\n" +
            "    INSERT INTO #CreateCylindersASac1 (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus, \r\n" +
            "         Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, Lockings, Replaced, CLIQIdentityA_Group, CLIQIdentityA_ID, \r\n" +
            "         ProgrammingInfoA_Mode, ProgrammingInfoA_DateTime, ProgrammingInfoA_SerialNumber, ProgrammingInfoA_IDElectronicProductUsed, IDElectronicProductAssignedA, \r\n" +
            "         ProgrammingInfoA_Hardware_CompVersion, ProgrammingInfoA_Hardware_BoardDateStamp, ProgrammingInfoA_Wafer_Sort, ProgrammingInfoA_Wafer_Lot, ProgrammingInfoA_Wafer_Number, \r\n" +
            "         ProgrammingInfoA_Wafer_CoordinateX, ProgrammingInfoA_Wafer_CoordinateY, ProgrammingInfoA_Options_AA, ProgrammingInfoA_Options_C, ProgrammingInfoA_Firmware_DownloadedStatus, \r\n" +
            "         ProgrammingInfoA_Firmware_BoardFCode, ProgrammingInfoA_Firmware_BoardAACode, ProgrammingInfoA_Firmware_BoardFlavorCode, ProgrammingInfoA_Firmware_BoardMajorVersion,\r\n" +
            "         ProgrammingInfoA_Firmware_BoardMinorVersion, ProgrammingInfoA_Firmware_BoardStamp, CLIQIdentityB_Group, CLIQIdentityB_ID, ProgrammingInfoB_Mode, ProgrammingInfoB_DateTime,\r\n" +
            "         ProgrammingInfoB_SerialNumber, ProgrammingInfoB_IDElectronicProductUsed, IDElectronicProductAssignedB, ProgrammingInfoB_Hardware_CompVersion, ProgrammingInfoB_Hardware_BoardDateStamp,\r\n" +
            "         ProgrammingInfoB_Wafer_Sort, ProgrammingInfoB_Wafer_Lot, ProgrammingInfoB_Wafer_Number, ProgrammingInfoB_Wafer_CoordinateX, ProgrammingInfoB_Wafer_CoordinateY, \r\n" +
            "         ProgrammingInfoB_Options_AA, ProgrammingInfoB_Options_C, ProgrammingInfoB_Firmware_DownloadedStatus, ProgrammingInfoB_Firmware_BoardFCode, ProgrammingInfoB_Firmware_BoardAACode,\r\n" +
            "         ProgrammingInfoB_Firmware_BoardFlavorCode, ProgrammingInfoB_Firmware_BoardMajorVersion, ProgrammingInfoB_Firmware_BoardMinorVersion, ProgrammingInfoB_Firmware_BoardStamp,\r\n" +
            "         AccessesOffset,IDAux, Model,LockingsSideB, RecordVersion)\r\n" +
            "   VALUES (@IDInstallation, @IDSystem, 0, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,\r\n    " +
            "   @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, 0, @Lockings, @Replaced, @CLIQIdentityA_Group, @CLIQIdentityA_ID, \r\n" +
            "         @ProgrammingInfoA_Mode, @ProgrammingInfoA_DateTime, @ProgrammingInfoA_SerialNumber, @ProgrammingInfoA_IDElectronicProductUsed, @IDElectronicProductAssignedA, \r\n" +
            "         @ProgrammingInfoA_Hardware_CompVersion, @ProgrammingInfoA_Hardware_BoardDateStamp, @ProgrammingInfoA_Wafer_Sort, @ProgrammingInfoA_Wafer_Lot, @ProgrammingInfoA_Wafer_Number, \r\n" +
            "         @ProgrammingInfoA_Wafer_CoordinateX, @ProgrammingInfoA_Wafer_CoordinateY, @ProgrammingInfoA_Options_AA, @ProgrammingInfoA_Options_C, @ProgrammingInfoA_Firmware_DownloadedStatus, \r\n" +
            "         @ProgrammingInfoA_Firmware_BoardFCode, @ProgrammingInfoA_Firmware_BoardAACode, @ProgrammingInfoA_Firmware_BoardFlavorCode, @ProgrammingInfoA_Firmware_BoardMajorVersion,\r\n" +
            "         @ProgrammingInfoA_Firmware_BoardMinorVersion, @ProgrammingInfoA_Firmware_BoardStamp, @CLIQIdentityB_Group, @CLIQIdentityB_ID, @ProgrammingInfoB_Mode, @ProgrammingInfoB_DateTime,\r\n" +
            "         @ProgrammingInfoB_SerialNumber, @ProgrammingInfoB_IDElectronicProductUsed, @IDElectronicProductAssignedB, @ProgrammingInfoB_Hardware_CompVersion, @ProgrammingInfoB_Hardware_BoardDateStamp,\r\n" +
            "         @ProgrammingInfoB_Wafer_Sort, @ProgrammingInfoB_Wafer_Lot, @ProgrammingInfoB_Wafer_Number, @ProgrammingInfoB_Wafer_CoordinateX, @ProgrammingInfoB_Wafer_CoordinateY,\r\n" +
            "         @ProgrammingInfoB_Options_AA, @ProgrammingInfoB_Options_C, @ProgrammingInfoB_Firmware_DownloadedStatus, @ProgrammingInfoB_Firmware_BoardFCode, @ProgrammingInfoB_Firmware_BoardAACode,\r\n" +
            "         @ProgrammingInfoB_Firmware_BoardFlavorCode, @ProgrammingInfoB_Firmware_BoardMajorVersion, @ProgrammingInfoB_Firmware_BoardMinorVersion, @ProgrammingInfoB_Firmware_BoardStamp,\r\n" +
            "         @AccessesOffset, @IDAux, @Model, @LockingsSideB,@RecordVersion )\r\n" +
            "   \r\n" +
            "   SELECT @err = @@error \r\n" +
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n" +
            "   --\r\n" +
            "   IF @HowManyCylinders > 50  -- if we insert more than 50 cylinders we insert 10 rows per round\r\n" +
            "      BEGIN\r\n" +
            "         --      Running BigProcess chunks of 10 rows. \r\n" +
            "         INSERT INTO #CreateCylindersASac1 SELECT * FROM  #CreateCylindersASac1  -- 2 rows now in #CreateCylindersASac1\r\n" +
            "         INSERT INTO #CreateCylindersASac1 SELECT * FROM  #CreateCylindersASac1  -- 4 rows now in #CreateCylindersASac1\r\n" +
            "         INSERT INTO #CreateCylindersASac1 SELECT * FROM  #CreateCylindersASac1  -- 8 rows now in #CreateCylindersASac1\r\n" +
            "         INSERT INTO #CreateCylindersASac1 SELECT TOP 2 * FROM  #CreateCylindersASac1 -- 10 rows now in #CreateCylindersASac1\r\n" +
            "         SET @Increment = 10  -- how many rows we will insert per round\r\n" +
            "         SET @BigProcess = 1  -- flag we are inserting more than one row per round\r\n" +
            "      END\r\n" +
            "   SELECT @err = @@error \r\n" +
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n" +
            "   --   2.Prepare origin table. Done \r\n\r\n" +
            "   --   3.Insert a lot of rows.\r\n" +
            "   -- Start inserting in temp table\r\n" +
            "   WHILE @Comptador < @HowManyCylinders  \r\n" +
            "   BEGIN\r\n" +
            "      INSERT INTO #CreateCylindersASac SELECT * FROM  #CreateCylindersASac1  \r\n" +
            "      SET @Comptador = @Comptador + @Increment\r\n" +
            "      IF @BigProcess = 1 \r\n" +
            "         IF (@Comptador + @Increment ) >= @HowManyCylinders  -- we overflow the total of rows in the next round?\r\n" +
            "            BEGIN  -- yes, so we insert one by one just to the correct number\r\n" +
            "               WHILE @Comptador < @HowManyCylinders  \r\n" +
            "                  BEGIN\r\n" +
            "                     INSERT INTO #CreateCylindersASac SELECT TOP 1 * FROM  #CreateCylindersASac1  \r\n" +
            "                     SET @Comptador = @Comptador + 1\r\n" +
            "                  END\r\n" +
            "            END \r\n" +
            "   END\r\n" +
            "   SELECT @err = @@error \r\n" +
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n\r\n" +
            "   -- Check number of rows created \r\n" +
            "   DECLARE @CountRows int = ( SELECT COUNT(*) from #CreateCylindersASac )\r\n\r\n" +
            "   IF @CountRows <> @HowManyCylinders RETURN -1\r\n" +
            "   --   3.Insert a lot of rows. Done \r\n\r\n" +
            "   --   4.Update ID on rows.'\r\n" +
            "   -- WE DONT WANT TO PARALLELIZE THIS ONE TO AVOID DUPLICATE VALUES\r\n" +
            "   SET TRANSACTION ISOLATION LEVEL SERIALIZABLE\r\n\r\n" +
            "   BEGIN TRANSACTION\r\n" +
            "      DECLARE @id INT \r\n" +
            "      SET @id = @FirstCylinderID\r\n" +
            "      UPDATE #CreateCylindersASac    SET @id = id = @id + 1\r\n" +
            "   COMMIT TRANSACTION \r\n" +
            "   -- WE END THE LAST TRANSACCTION SO WE CAN PARALLELIZE AGAIN\r\n" +
            "   --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table\r\n" +
            "   CREATE UNIQUE INDEX #IX ON #CreateCylindersASac ( IDInstallation ASC, IDSystem ASC, ID ASC, Deleted ASC)\r\n" +
            "   SELECT @err = @@error \r\n" +
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n" +
            "   --   4.Update ID on rows.Done \r\n   \r\n" +
            "   --   5.Insert in Cylinders.\r\n" +
            "   INSERT INTO Cylinders SELECT * FROM  #CreateCylindersASac\r\n" +
            "   SELECT @err = @@error \r\n" +
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n" +
            "   --   5.Insert in Cylinders.Done\r\n   \r\n" +
            "   --   6.Drop work tables.\r\n" +
            "   DROP TABLE #CreateCylindersASac\r\n" +
            "   DROP TABLE #CreateCylindersASac1\r\n" +
            "   --   6.Drop work tables.Done\r\n" +
            "   --   7.Count new total of Cylinders\r\n" +
            "   SET @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));\r\n" +
            "   --\r\n" +
            "   SELECT 1 \r\n" +
            "   -- Proces Completed.\r\n" +
            "END "
            +"   ;";
                // ALTER PROCEDURE fails if [cylinders].[CreateCylindersRange] does not exist yet,
                // so this step depends on an earlier step having created it.
                var res = DatabaseUtils.ExecuteNonQuery(connection, UPDATE_QRY);
                res.Wait();               
                // Wait blocks until the command finishes. Any exception it raises is caught below
                // and reported as false, so the runner only sees success or failure.
                return res.Result;
            }
            catch {
                // This catch also covers exceptions from the readiness check and from starting the
                // command, and it discards the exception, so the cause of a failure is not passed
                // to the caller.
                return false;
            }
        }
        #endregion Public methods
    }
}
