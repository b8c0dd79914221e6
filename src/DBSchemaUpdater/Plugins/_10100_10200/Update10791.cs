/*
 * Replaces the definition of [electronicKeys].[CreateElectronicKeysRange], the stored procedure
 * that bulk-creates electronic keys for one key group. The DatabaseUpdatePluginBase overrides
 * supply identity and ordering data. ApplyUpdate sends one ALTER PROCEDURE batch over the given
 * connection and waits for it synchronously. The installed procedure copies a template row, built
 * from its parameters, into temp tables. It numbers the copies from @FirstElectronicKeyID + 1 and
 * inserts them into ElectronicKeys. It then raises the owning key group's TotalOfElectronicKeys by
 * the requested count and sets @Total to that group's non-deleted key count.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Update step for schema version 10791, built the same way as the key-group step above but
   /// targeting the electronic-key procedure.
   /// </summary>
   public class Update10791 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Caches the computed ID; default(Guid) means it has not been computed yet.
      /// </summary>
      private System.Guid _Guid;
      public override System.Guid ID
      {
         get
         {
            // Derived once from the full type name under GuidUtils.DnsNamespace. Because the type
            // name differs from Update10790, the input to GuidUtils differs as well.
            if (this._Guid == default(System.Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return this._Guid;
         }
      }

      /// <summary>
      /// Free-text label naming the altered procedure and noting that it returns a total.
      /// </summary>
      public override string Description
      {
         get
         {
            return @"  ALTER PROCEDURE [electronicKeys].[CreateElectronicKeysRange]  return TOTAL ";
         }
      }

      /// <summary>
      /// Version number this step brings the schema to; it is one above the key-group step in this
      /// range.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10791;
         }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            // Filled on first read and cached, so the constructor never has to set it.
            if (this._ReleaseDateTime == default(System.DateTime))
            {
               this._ReleaseDateTime = new System.DateTime(2016, 3, 29);
            }
            return this._ReleaseDateTime;
         }
      }

      /// <summary>
      /// Shallow copy through MemberwiseClone, so the cached ID and release date fields are carried
      /// into the copy as they stand.
      /// </summary>
      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin) base.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Without a ready connection the step returns false immediately and sends no SQL.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // @Replaced has no default, so every caller of the procedure must pass it. The
            // template row sets ID to 0 until the numbering step overwrites it. With
            // @HowManyElectronicKeys = 60 and chunks of 10, the round that reaches 50 sees 50 + 10
            // >= 60. The inner loop then adds 10 single rows instead of one more chunk, ending at
            // 60. With 0 requested, no round runs, the count check passes with 0 rows, and only
            // the KeyGroups update and the total are applied. Each @@error check reflects only the
            // statement just before it.
            string script = @"  ALTER PROCEDURE [electronicKeys].[CreateElectronicKeysRange]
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
   @RecordVersion int = 1,
   @Total int OUTPUT
AS     
BEGIN
   SET NOCOUNT ON;
   DECLARE @err int = 0
   SET @Total = 0 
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
   --   7.Count new total of Cylinders
   SET @TOTAL = (SELECT TOP 1 Count(1) FROM ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDKeyGroup = @IDKeyGroup) AND (Deleted = 0));
   --   
   SELECT 1 
   -- Proces Completed.

END  
  ;";

            // Runs the batch and blocks until it completes. A faulted task makes Wait throw, and
            // the catch below converts that into false.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
            task.Wait();

            // Success is whatever boolean ExecuteNonQuery reported for the batch.
            return task.Result;

         }
         catch
         {
            // Every exception is swallowed here and reported as a failed update.
            return false;
         }
      }
   }
}
