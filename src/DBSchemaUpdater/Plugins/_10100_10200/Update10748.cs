/*
 * Registers schema update 10748, which creates a SQL Server stored procedure that bulk-creates a
 * run of electronic key rows from one set of parameter values. The plugin caches its ID and
 * release date on first read and returns a fixed description and version. ApplyUpdate sends the
 * whole CREATE PROCEDURE text over the given connection in one blocking call and turns any failure
 * into false. The procedure fills a temp table with copies of a template row and numbers their IDs
 * consecutively after @FirstElectronicKeyID. For example, a first ID of 100 and 3 keys gives 101,
 * 102 and 103. It then copies the rows into ElectronicKeys and adds the count to the matching
 * KeyGroups row.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Holds no state beyond the two cached values below, so instances differ only in whether those
   /// have been computed yet.
   /// </summary>
   public class Update10748 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin 
   {
      #region fields
      /// <summary>
      /// Cached result of ID, left at its default value until the property is first read.
      /// </summary>
      private System.Guid _Guid;
      /// <summary>
      /// Cached result of ReleaseDateTime, left at default(DateTime) until the property is first
      /// read.
      /// </summary>
      private DateTime _ReleaseDateTime;
      #endregion fields

      #region properties
      public override Guid ID
      {
         get
         {
            // The only inputs are the namespace constant and the full type name, so the value is
            // tied to this class's namespace and name. It is computed once and reused on later
            // reads.
            if (_Guid == default(System.Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); }
            return _Guid;
         }
      }

      public override String Description
      {
         get { return "Create Stored procedure  [electronicKeys].[CreateElectronicKeysRange]"; }
      }

      public override int SchemaVersion
      {
         get { return 10748; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            // Built on first read and cached like ID. No time part is given, so the value is
            // midnight of that day.
            if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(year: 2016, month: 3, day: 18); }
            return _ReleaseDateTime;
         }
      }
      #endregion properties

      #region methods
      /// <summary>
      /// MemberwiseClone copies both cached fields as plain values. A clone made after ID or
      /// ReleaseDateTime was read returns the same values without recomputing them.
      /// </summary>
      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         //The memberwise clone method creates a new instance of type object
         //after which it initializes the new object¡ fs instance members
         //so they are equal to the source object¡ fs members.
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
      }
      // 2016.03.18
      public override Boolean ApplyUpdate(Object connection)
      {
         // Any exception raised below is swallowed and reported as false, including the
         // AggregateException that Wait throws when the execution task faults. Callers see only
         // success or failure.
         try
         {
            // Returns before anything is built or sent when the connection is not usable, so
            // nothing runs against it.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false; // exit ApplyUpdate();
            }   
            // WHERE 1=2 clones the ElectronicKeys columns into two empty temp tables, and one
            // template row with ID 0 goes into the second. Above 50 keys the template grows to 10
            // rows (doubled three times to 8, plus 2), and 10 rows are appended per round until
            // the next round would reach the total; after that, single rows are appended. For 53
            // the rounds reach 10, 20, 30, 40 and 50, and then 60 >= 53 triggers three single
            // inserts. Up to 50 keys, one row is appended per round. A negative count fails the
            // row check and returns -1.
            string ThisCommand = @"  CREATE PROCEDURE [electronicKeys].[CreateElectronicKeysRange]
    @FirstElectronicKeyID int = 0,
   @HowManyElectronicKeys int = 0,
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
   @RecordVersion int = 1
AS     
BEGIN
   SET NOCOUNT ON;
   DECLARE @err int = 0
   --   1.Create temp tables. (we use temp tables not variable ones just in case big number of rows are procesed)
   SELECT * INTO #CreateElectronicKeysASac  FROM ElectronicKeys WHERE 1=2 
   SELECT * INTO #CreateElectronicKeysASac1 FROM ElectronicKeys WHERE 1=2 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table.
   -- declare counters
   DECLARE @Comptador INT = 0;  -- rows inserted counter
   DECLARE @Increment INT = 1;  -- how many rows are inserted in one round
   DECLARE @BigProcess INT = -1; -- flag 
   -- insert one rows
    INSERT INTO #CreateElectronicKeysASac1 (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,
        StartDST,EndDST,Replaced, RecordVersion)
   VALUES (0, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,
        @StartDST,@EndDST,@Replaced, @RecordVersion)
 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --
   IF @HowManyElectronicKeys > 50  -- if we insert more than 50 cylinders we insert 10 rows per round
      BEGIN
         --      Running BigProcess chunks of 10 rows. 
         INSERT INTO #CreateElectronicKeysASac1 SELECT * FROM  #CreateElectronicKeysASac1  -- 2 rows now in #CreateElectronicKeysASac1
         INSERT INTO #CreateElectronicKeysASac1 SELECT * FROM  #CreateElectronicKeysASac1  -- 4 rows now in #CreateElectronicKeysASac1
         INSERT INTO #CreateElectronicKeysASac1 SELECT * FROM  #CreateElectronicKeysASac1  -- 8 rows now in #CreateElectronicKeysASac1
         INSERT INTO #CreateElectronicKeysASac1 SELECT TOP 2 * FROM  #CreateElectronicKeysASac1 -- 10 rows now in #CreateElectronicKeysASac1
         SET @Increment = 10  -- how many rows we will insert per round
         SET @BigProcess = 1  -- flag we are inserting more than one row per round
      END
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table. Done 
 
   --   3.Insert a lot of rows.
   -- Start inserting in temp table
   WHILE @Comptador < @HowManyElectronicKeys  
   BEGIN
      INSERT INTO #CreateElectronicKeysASac SELECT * FROM  #CreateElectronicKeysASac1  
      SET @Comptador = @Comptador + @Increment
      IF @BigProcess = 1 
         IF (@Comptador + @Increment ) >= @HowManyElectronicKeys  -- we overflow the total of rows in the next round?
            BEGIN  -- yes, so we insert one by one just to the correct number
               WHILE @Comptador < @HowManyElectronicKeys  
                  BEGIN
                     INSERT INTO #CreateElectronicKeysASac SELECT TOP 1 * FROM  #CreateElectronicKeysASac1  
                     SET @Comptador = @Comptador + 1
                  END
            END 
   END
 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   -- Check number of rows created 
   DECLARE @CountRows int = ( SELECT COUNT(*) from #CreateElectronicKeysASac )
   IF @CountRows <> @HowManyElectronicKeys RETURN -1
   --   3.Insert a lot of rows. Done 
 
    --   4.Update ID on rows.'
   -- WE DONT WANT TO PARALLELIZE THIS ONE TO AVOID DUPLICATE VALUES
   SET TRANSACTION ISOLATION LEVEL SERIALIZABLE

   BEGIN TRANSACTION
      DECLARE @idrow INT 
      SET @idrow = @FirstElectronicKeyID
      UPDATE #CreateElectronicKeysASac    SET @idrow = id = @idrow + 1
   COMMIT TRANSACTION 
   -- WE END THE LAST TRANSACCTION SO WE CAN PARALLELIZE AGAIN
   --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table
   CREATE UNIQUE INDEX #IX ON #CreateElectronicKeysASac ( IDInstallation ASC, IDSystem ASC, ID ASC)
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   4.Update ID on rows.Done 

   --   5.Insert in Cylinders.
   INSERT INTO ElectronicKeys SELECT * FROM  #CreateElectronicKeysASac
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END

   UPDATE KeyGroups Set TotalOfElectronicKeys = TotalOfElectronicKeys + @HowManyElectronicKeys 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END

   --   5.Insert in Cylinders.Done

   --   6.Drop work tables.
   DROP TABLE #CreateElectronicKeysASac
   DROP TABLE #CreateElectronicKeysASac1
   --   6.Drop work tables.Done
   
   SELECT 1 
   -- Proces Completed.

END  ;";

            //Execute the command
            Task<Boolean> Exec = DatabaseUtils.ExecuteNonQuery(connection, ThisCommand);

            // Blocks the calling thread until the batch finishes, so ApplyUpdate stays synchronous
            // even though the utility returns a Task.
            Exec.Wait();

            // Passes on whatever flag ExecuteNonQuery produced. The procedure is only created
            // here, not run, so its -1 and error returns matter only to its later callers. A
            // second run meets an existing procedure, which SQL Server rejects, and the outcome
            // then depends on how ExecuteNonQuery reports that.
            return (Exec.Result);
         }
         catch
         {
            // Also covers an exception thrown by the connection check itself.
            return false;
         }
      }

      #endregion methods
   }
}
