/*
 * Holds the schema step that redefines the stored procedure which creates a run of electronic keys
 * from one set of column values. ApplyUpdate sends the fixed ALTER PROCEDURE text over the
 * caller's connection, waits for it and returns whether it succeeded, turning failures and
 * exceptions into false. When the procedure is later executed, it copies a one-row template into a
 * temp work table until that table holds exactly @HowManyElectronicKeys rows, numbers their IDs
 * from @FirstElectronicKeyID, and inserts them into ElectronicKeys. It then raises the group's key
 * total and reports the group's non-deleted key count in @Total. Every parameter except @Replaced
 * and @Total has a default; with the defaults (Lockings 16, ProgrammingInfo_Mode 1, CLIQ identity
 * 0), a new key fails both the programmed test of steps 10824 and 10826 and the bit-4 test of
 * 10825, since 16 & 2 and 16 & 4 are both 0. ID and release date are cached after first read, and
 * the applied properties pass through to the base class.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;




namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Schema step 10828: replaces the stored procedure that bulk-creates a run of electronic keys
   /// in one key group and adds the count to that group's key total.
   /// </summary>
   public class Update10828 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Shallow copy made by MemberwiseClone; the clone starts with the same field values,
      /// including any cached ID and release date.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)base.MemberwiseClone();
      }

      private Guid _Guid;
      /// <summary>
      /// Overrides the base ID; the getter fills _Guid once and returns it on later reads.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // The ID is a name-based GUID built from the full type name, so it is the same on
               // every run and on every machine; renaming or moving this class changes it.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }

      /// <summary>
      /// Explicit interface implementation forwarding to the base class, so the interface and the
      /// base type share one applied flag.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get
         {
            return base.Applied;
         }
         set
         {
            base.Applied = value;
         }
      }

      /// <summary>
      /// Forwards reads and writes of the applied timestamp to the base class.
      /// </summary>
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get
         {
            return base.AppliedDateTime;
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }

      /// <summary>
      /// Says Alter to match the ALTER PROCEDURE text, so the procedure must already exist when
      /// this step runs.
      /// </summary>
      public override string Description
      {
         get
         {
            return "Alter Stored procedure [electronicKeys].[CreateElectronicKeysRange]";
         }
      }

      /// <summary>
      /// Step number, matching the class name.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10828;
         }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               // Set once on first read; default(DateTime) marks the field as not yet filled.
               _ReleaseDateTime = new DateTime(2016, 4, 11);
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// Returns false, without throwing, when the connection is not ready or when the statement
      /// throws; Debug.Assert only stops debug builds.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         // Covers the readiness check, the command and the wait, so any exception from them
         // becomes a false result.
         try
         {
            // Checked before the SQL is built, so nothing is sent on a connection that isn't
            // ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               Debug.Assert(false);
               return false;
            }

            // When the procedure runs, both temp tables start as empty copies of ElectronicKeys,
            // since WHERE 1=2 matches no row, and the template table gets one row with ID 0 built
            // from the parameters. Above 50 keys, the template is doubled three times to 8 rows
            // and topped up with 2 more, so each loop round adds 10. Example with 57: five rounds
            // reach 50, then 50 + 10 >= 57, so seven single-row inserts bring the count to 57. At
            // 50 or fewer, each round adds one row. A count that still differs from
            // @HowManyElectronicKeys, as with a negative value, returns -1.
            string Query =
            " ALTER PROCEDURE [electronicKeys].[CreateElectronicKeysRange]                       "+Environment.NewLine+
            "    @FirstElectronicKeyID int = 0,                                                  "+Environment.NewLine+
            "   @HowManyElectronicKeys int = 0,                                                  "+Environment.NewLine+
            "    @IDInstallation int = 0,                                                        "+Environment.NewLine+
            "   @IDSystem int = 0,                                                               "+Environment.NewLine+
            "    @IDMechanicalPosition int = 0,                                                  "+Environment.NewLine+
            "    @IDKeyGroup int = 0,                                                            "+Environment.NewLine+
            "   @Name nvarchar(100) ='',                                                         "+Environment.NewLine+
            "    @Marking nchar(25) = '',                                                        "+Environment.NewLine+
            "    @AlternativeMarking nvarchar(25) = '',                                          "+Environment.NewLine+
            "   @Notes nvarchar(max) = '',                                                       "+Environment.NewLine+
            "   @ElectronicKeyType tinyint = 0,                                                  "+Environment.NewLine+
            "    @Deleted bit = 0,                                                               "+Environment.NewLine+
            "    @CLIQIdentity_Group int = 0,                                                    "+Environment.NewLine+
            "    @CLIQIdentity_ID int = 0,                                                       "+Environment.NewLine+
            "    @Lockings tinyint = 16,                                                         "+Environment.NewLine+
            "    @ProgrammingInfo_Mode tinyint = 1,                                              "+Environment.NewLine+
            "    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',                    "+Environment.NewLine+
            "    @ProgrammingInfo_SerialNumber int = 0,                                          "+Environment.NewLine+
            "    @ProgrammingInfo_IDElectronicProductUsed int = 0,                               "+Environment.NewLine+
            "    @IDElectronicProductAssigned int = 0,                               "+Environment.NewLine+
            "    @ProgrammingInfo_Hardware_CompVersion int = 0,                                  "+Environment.NewLine+
            "    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00', "+Environment.NewLine+
            "    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',              "+Environment.NewLine+
            "    @ProgrammingInfo_Wafer_Lot char(6) ='',                                         "+Environment.NewLine+
            "    @ProgrammingInfo_Wafer_Number int = 0,                                          "+Environment.NewLine+
            "    @ProgrammingInfo_Wafer_CoordinateX int = 0,                                     "+Environment.NewLine+
            "    @ProgrammingInfo_Wafer_CoordinateY int = 0,                                     "+Environment.NewLine+
            "    @ProgrammingInfo_Options_AA varbinary(8) = 0x0000000000000000,                  "+Environment.NewLine+
            "    @ProgrammingInfo_Options_C varbinary(8) = 0x0000000000000000,                   "+Environment.NewLine+
            "    @ProgrammingInfo_Firmware_DownloadedStatus tinyint = 1,                         "+Environment.NewLine+
            "    @ProgrammingInfo_Firmware_BoardFCode tinyint = 0,                               "+Environment.NewLine+
            "    @ProgrammingInfo_Firmware_BoardAACode tinyint = 0,                              "+Environment.NewLine+
            "    @ProgrammingInfo_Firmware_BoardFlavorCode int = 0,                              "+Environment.NewLine+
            "    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint = 0,                        "+Environment.NewLine+
            "    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint = 0,                        "+Environment.NewLine+
            "    @ProgrammingInfo_Firmware_BoardStamp int = 0,                                   "+Environment.NewLine+
            "    @StartDST SmallDateTime = '1900-01-01 00:00:00',                                "+Environment.NewLine+
            "    @EndDST SmallDateTime = '1900-01-01 00:00:00',                                  "+Environment.NewLine+
            "   @Replaced tinyint,                                                               "+Environment.NewLine+
            "   @RecordVersion int = 1,                                                          "+Environment.NewLine+
            "   @Total int OUTPUT                                                                "+Environment.NewLine+
            " AS                                                                                  "+Environment.NewLine+
            " BEGIN                                                                               "+Environment.NewLine+
            "   SET NOCOUNT ON;                                                                   "+Environment.NewLine+
            "   DECLARE @err int = 0                                                              "+Environment.NewLine+
            "   SET @Total = 0                                                                    "+Environment.NewLine+
            "   --   1.Create temp tables. (we use temp tables not variable ones just in case big number of rows are procesed)"+Environment.NewLine+
            "   SELECT * INTO #CreateElectronicKeysASac  FROM ElectronicKeys WHERE 1=2            "+Environment.NewLine+
            "   SELECT * INTO #CreateElectronicKeysASac1 FROM ElectronicKeys WHERE 1=2            "+Environment.NewLine+
            "   SELECT @err = @@error                                                             "+Environment.NewLine+
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END                                    "+Environment.NewLine+
            "   --   2.Prepare origin table.                                                     "+Environment.NewLine+
            "                                -- declare counters                                  "+Environment.NewLine+
            "   DECLARE @Comptador INT = 0;  -- rows inserted counter                             "+Environment.NewLine+
            "   DECLARE @Increment INT = 1;  -- how many rows are inserted in one round           "+Environment.NewLine+
            "   DECLARE @BigProcess INT = -1; -- flag                                             "+Environment.NewLine+
            "                                -- insert one rows                                   "+Environment.NewLine+
            "    INSERT INTO #CreateElectronicKeysASac1 (ID, IDInstallation, IDSystem, 	          "+Environment.NewLine+
            "       IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes,"+Environment.NewLine+
            "       ElectronicKeyType, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, Lockings,	  "+Environment.NewLine+
            "       ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,"+Environment.NewLine+
            "       ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned,         "+Environment.NewLine+
            "       ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,"+Environment.NewLine+
            "       ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number,"+Environment.NewLine+
            "       ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,	          "+Environment.NewLine+
            "       ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus,"+Environment.NewLine+
            "       ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,	  "+Environment.NewLine+
            "       ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion,"+Environment.NewLine+
            "       ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,"+Environment.NewLine+
            "       StartDST,EndDST,Replaced, RecordVersion)                                      "+Environment.NewLine+
            "    VALUES (0, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup,       "+Environment.NewLine+
            "       @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,   "+Environment.NewLine+
            "       @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode,      "+Environment.NewLine+
            "       @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber, @ProgrammingInfo_IDElectronicProductUsed,"+Environment.NewLine+
            "       @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion,          "+Environment.NewLine+
            "       @ProgrammingInfo_Hardware_BoardDateStamp, @ProgrammingInfo_Wafer_Sort,	      "+Environment.NewLine+
            "       @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, 	                  "+Environment.NewLine+
            "       @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,	      "+Environment.NewLine+
            "       @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus,"+Environment.NewLine+
            "       @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  "+Environment.NewLine+
            "       @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion,"+Environment.NewLine+
            "       @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,"+Environment.NewLine+
            "       @StartDST,@EndDST,@Replaced, @RecordVersion)"+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "   SELECT @err = @@error                                                              "+Environment.NewLine+
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END                                     "+Environment.NewLine+
            "   --                                                                                 "+Environment.NewLine+
            "   IF @HowManyElectronicKeys > 50  -- if we insert more than 50 cylinders we insert 10 rows per round"+Environment.NewLine+
            "      BEGIN                                                                           "+Environment.NewLine+
            "                                --      Running BigProcess chunks of 10 rows.         "+Environment.NewLine+
            "         INSERT INTO #CreateElectronicKeysASac1 SELECT * FROM  #CreateElectronicKeysASac1    -- 2 rows now in #CreateElectronicKeysASac1"+Environment.NewLine+
            "         INSERT INTO #CreateElectronicKeysASac1 SELECT * FROM  #CreateElectronicKeysASac1    -- 4 rows now in #CreateElectronicKeysASac1"+Environment.NewLine+
            "         INSERT INTO #CreateElectronicKeysASac1 SELECT * FROM  #CreateElectronicKeysASac1    -- 8 rows now in #CreateElectronicKeysASac1"+Environment.NewLine+
            "         INSERT INTO #CreateElectronicKeysASac1 SELECT TOP 2 * FROM  #CreateElectronicKeysASac1 -- 10 rows now in #CreateElectronicKeysASac1"+Environment.NewLine+
            "         SET @Increment = 10  -- how many rows we will insert per round               "+Environment.NewLine+
            "         SET @BigProcess = 1  -- flag we are inserting more than one row per round    "+Environment.NewLine+
            "      END                                                                             "+Environment.NewLine+
            "   SELECT @err = @@error                                                              "+Environment.NewLine+
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END                                     "+Environment.NewLine+
            "   --   2.Prepare origin table. Done                                                  "+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "   --   3.Insert a lot of rows.                                                       "+Environment.NewLine+
            "                                -- Start inserting in temp table                     "+Environment.NewLine+
            "   WHILE @Comptador < @HowManyElectronicKeys                                          "+Environment.NewLine+
            "   BEGIN                                                                              "+Environment.NewLine+
            "      INSERT INTO #CreateElectronicKeysASac SELECT * FROM  #CreateElectronicKeysASac1 "+Environment.NewLine+
            "      SET @Comptador = @Comptador + @Increment                                       "+Environment.NewLine+
            "      IF @BigProcess = 1                                                              "+Environment.NewLine+
            "         IF (@Comptador + @Increment ) >= @HowManyElectronicKeys  -- we overflow the total of rows in the next round?"+Environment.NewLine+
            "            BEGIN  -- yes, so we insert one by one just to the correct number        "+Environment.NewLine+
            "               WHILE @Comptador < @HowManyElectronicKeys                              "+Environment.NewLine+
            "                  BEGIN                                                               "+Environment.NewLine+
            "                     INSERT INTO #CreateElectronicKeysASac SELECT TOP 1 * FROM  #CreateElectronicKeysASac1 "+Environment.NewLine+
            "                     SET @Comptador = @Comptador + 1                                  "+Environment.NewLine+
            "                  END                                                                 "+Environment.NewLine+
            "            END   "+Environment.NewLine+
            "   END                                                                                "+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "   SELECT @err = @@error                                                              "+Environment.NewLine+
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END                                     "+Environment.NewLine+
            "                                -- Check number of rows created                      "+Environment.NewLine+
            "   DECLARE @CountRows int = ( SELECT COUNT(*) from #CreateElectronicKeysASac )        "+Environment.NewLine+
            "   IF @CountRows <> @HowManyElectronicKeys RETURN -1                                  "+Environment.NewLine+
            "   --   3.Insert a lot of rows. Done                                                  "+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "    --   4.Update ID on rows.'                                                        "+Environment.NewLine+
            "   -- WE DONT WANT TO PARALLELIZE THIS ONE TO AVOID DUPLICATE VALUES                  "+Environment.NewLine+
            "   SET TRANSACTION ISOLATION LEVEL SERIALIZABLE                                       "+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "   BEGIN TRANSACTION                                                                  "+Environment.NewLine+
            "      DECLARE @idrow INT                                                              "+Environment.NewLine+
            "      SET @idrow = @FirstElectronicKeyID -1                                           "+Environment.NewLine+
            "      UPDATE #CreateElectronicKeysASac    SET @idrow = id = @idrow + 1                "+Environment.NewLine+
            "   COMMIT TRANSACTION                                                                 "+Environment.NewLine+
            "                                -- WE END THE LAST TRANSACCTION SO WE CAN PARALLELIZE AGAIN"+Environment.NewLine+
            "                                --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table"+Environment.NewLine+
            "   CREATE UNIQUE INDEX #IX ON #CreateElectronicKeysASac ( IDInstallation ASC, IDSystem ASC, ID ASC)                 "+Environment.NewLine+
            "   SELECT @err = @@error                                                              "+Environment.NewLine+
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END                                     "+Environment.NewLine+
            "   --   4.Update ID on rows.Done                                                      "+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "   --   5.Insert in Cylinders.                                                        "+Environment.NewLine+
            "   INSERT INTO ElectronicKeys SELECT * FROM  #CreateElectronicKeysASac                "+Environment.NewLine+
            "   SELECT @err = @@error                                                              "+Environment.NewLine+
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END                                     "+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "   UPDATE KeyGroups Set TotalOfElectronicKeys = TotalOfElectronicKeys + @HowManyElectronicKeys "+Environment.NewLine+
            "    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)"+Environment.NewLine+
            "   SELECT @err = @@error                                                              "+Environment.NewLine+
            "   IF @err <> 0 BEGIN SELECT @err RETURN @err END                                     "+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "   --   5.Insert in Cylinders.Done                                                    "+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "   --   6.Drop work tables.                                                           "+Environment.NewLine+
            "   DROP TABLE #CreateElectronicKeysASac                                               "+Environment.NewLine+
            "   DROP TABLE #CreateElectronicKeysASac1                                              "+Environment.NewLine+
            "   --   6.Drop work tables.Done                                                       "+Environment.NewLine+
            "   --   7.Count new total of Cylinders                                                "+Environment.NewLine+
            "   SET @TOTAL = (SELECT TOP 1 Count(1) FROM ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND"+Environment.NewLine+
            "      (IDSystem = @IDSystem) AND (IDKeyGroup = @IDKeyGroup) AND (Deleted = 0));       "+Environment.NewLine+
            "   --                                                                                 "+Environment.NewLine+
            "   SELECT 1                                                                           "+Environment.NewLine+
            "   -- Proces Completed.                                                               "+Environment.NewLine+
            "                                                                                      "+Environment.NewLine+
            "END  ;";
            // Numbering runs inside a serializable transaction: @idrow starts one below
            // @FirstElectronicKeyID and each updated row takes the next value, so a first ID of
            // 100 and 57 rows give IDs 100 to 156. The unique index on installation, system and ID
            // fails if any of those IDs repeat. The rows are then copied into ElectronicKeys with
            // SELECT *, which lines up because the temp tables were built from its columns.
            // TotalOfElectronicKeys is raised by the requested count, while @Total counts only the
            // group's keys with Deleted 0, so the two differ when keys are created with @Deleted
            // 1.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // Blocks until the command has finished; the result tells whether the schema change
            // ran.
            task.Wait();
            // This value concerns the ALTER only. The procedure's own outcome reaches its callers
            // separately: a one-row result of 1 on success; a row holding @@error, with that value
            // as the return code, after a failed statement; or return code -1 with no row on a
            // count mismatch. Each @@error check reflects only the statement just before it, so a
            // statement added between stages needs its own check. Temp tables left behind by an
            // early return are dropped by SQL Server when the procedure ends.
            return task.Result;
         }
         catch
         {
            // Reached for any exception, including one thrown by Wait when the command's task
            // faults.
            Debug.Assert(false);
            return false;
         }
      }

   }
}
