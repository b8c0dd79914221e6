/*
 * Replaces the server-side definition of the [keyGroups].[CreateKeyGroupsRange] stored procedure
 * as one step of the schema updater. The DatabaseUpdatePluginBase overrides supply the step's ID,
 * SchemaVersion, ReleaseDateTime and Description. ApplyUpdate sends a single ALTER PROCEDURE batch
 * over the given connection and blocks until it finishes. The procedure it installs builds copies
 * of one key-group row in temp tables, numbers their IDs consecutively, copies them into keygroups
 * and reports the new count of non-deleted key groups through @Total.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Update step for schema version 10790, usable both as a DatabaseUpdatePluginBase and through
   /// the admin-tool plugin interface.
   /// </summary>
   public class Update10790 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Caches the computed ID; default(Guid) means it has not been computed yet.
      /// </summary>
      private System.Guid _Guid;
      public override System.Guid ID
      {
         get
         {
            // On first read the ID is derived from the full type name under GuidUtils.DnsNamespace
            // and stored, so later reads return the cached value without calling GuidUtils again.
            if (this._Guid == default(System.Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return this._Guid;
         }
      }

      /// <summary>
      /// Free-text label naming the procedure being altered and noting that it now returns a total.
      /// </summary>
      public override string Description
      {
         get
         {
            return @"  ALTER PROCEDURE [keyGroups].[CreateKeyGroupsRange]   return TOTAL ";
         }
      }

      /// <summary>
      /// Version number this step brings the schema to; it equals the number in the class name.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10790;
         }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            // Filled on first read and cached, following the same pattern as the ID.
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
            // No SQL is sent unless the connection is ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The template row in #CreateKeyGroupsASac1 holds the parameter values. For more than
            // 50 key groups it is doubled three times and topped up to 10 rows. With
            // @HowManyKeyGroups = 57, rounds add 10 rows each until the count reaches 50. Then 50
            // + 10 >= 57, so the inner loop adds 7 single rows, giving 57. Up to 50 rows are added
            // one per round. A final row count that differs from the request returns -1 before
            // anything reaches keygroups.
            string script = @" ALTER PROCEDURE [keyGroups].[CreateKeyGroupsRange]
   @FirstKeyGroupID AS int = 0,
   @HowManyKeyGroups INT = 0,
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
   @Total int OUTPUT
AS    
BEGIN
   SET NOCOUNT ON;
   DECLARE @err int = 0
   SET @Total = 0 
   --   1.Create temp tables. (we use temp tables not variable ones just in case big number of rows are procesed)
   SELECT * INTO #CreateKeyGroupsASac  FROM keygroups WHERE 1=2 
   SELECT * INTO #CreateKeyGroupsASac1 FROM keygroups WHERE 1=2 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table.
   -- declare counters
   DECLARE @Comptador INT = 0;  -- rows inserted counter
   DECLARE @Increment INT = 1;  -- how many rows are inserted in one round
   DECLARE @BigProcess INT = -1; -- flag 
   -- insert one rows
   INSERT INTO #CreateKeyGroupsASac1 (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, 
                     Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, TotalOfElectronicKeys, RecordVersion)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, 0, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, 
            @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @TotalOfElectronicKeys, @RecordVersion)
 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --
   IF @HowManyKeyGroups > 50  -- if we insert more than 50 cylinders we insert 10 rows per round
      BEGIN
         --      Running BigProcess chunks of 10 rows. 
         INSERT INTO #CreateKeyGroupsASac1 SELECT * FROM  #CreateKeyGroupsASac1  -- 2 rows now in #CreateKeyGroupsASac1
         INSERT INTO #CreateKeyGroupsASac1 SELECT * FROM  #CreateKeyGroupsASac1  -- 4 rows now in #CreateKeyGroupsASac1
         INSERT INTO #CreateKeyGroupsASac1 SELECT * FROM  #CreateKeyGroupsASac1  -- 8 rows now in #CreateKeyGroupsASac1
         INSERT INTO #CreateKeyGroupsASac1 SELECT TOP 2 * FROM  #CreateKeyGroupsASac1 -- 10 rows now in #CreateKeyGroupsASac1
         SET @Increment = 10  -- how many rows we will insert per round
         SET @BigProcess = 1  -- flag we are inserting more than one row per round
      END
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table. Done 
 
   --   3.Insert a lot of rows.
   -- Start inserting in temp table
   WHILE @Comptador < @HowManyKeyGroups  
   BEGIN
      INSERT INTO #CreateKeyGroupsASac SELECT * FROM  #CreateKeyGroupsASac1  
      SET @Comptador = @Comptador + @Increment
      IF @BigProcess = 1 
         IF (@Comptador + @Increment ) >= @HowManyKeyGroups  -- we overflow the total of rows in the next round?
            BEGIN  -- yes, so we insert one by one just to the correct number
               WHILE @Comptador < @HowManyKeyGroups  
                  BEGIN
                     INSERT INTO #CreateKeyGroupsASac SELECT TOP 1 * FROM  #CreateKeyGroupsASac1  
                     SET @Comptador = @Comptador + 1
                  END
            END 
   END
 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   -- Check number of rows created 
   DECLARE @CountRows int = ( SELECT COUNT(*) from #CreateKeyGroupsASac )
   IF @CountRows <> @HowManyKeyGroups RETURN -1
   --   3.Insert a lot of rows. Done 
 
    --   4.Update ID on rows.'
   -- WE DONT WANT TO PARALLELIZE THIS ONE TO AVOID DUPLICATE VALUES
   SET TRANSACTION ISOLATION LEVEL SERIALIZABLE

   BEGIN TRANSACTION
      DECLARE @idrow INT 
      SET @idrow = @FirstKeyGroupID
      UPDATE #CreateKeyGroupsASac    SET @idrow = id = @idrow + 1
   COMMIT TRANSACTION 
   -- WE END THE LAST TRANSACCTION SO WE CAN PARALLELIZE AGAIN
   --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table
   CREATE UNIQUE INDEX #IX ON #CreateKeyGroupsASac ( IDInstallation ASC, IDSystem ASC, ID ASC)
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   4.Update ID on rows.Done 

   --   5.Insert in Cylinders.
   INSERT INTO keygroups SELECT * FROM  #CreateKeyGroupsASac
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   5.Insert in Cylinders.Done

   --   6.Drop work tables.
   DROP TABLE #CreateKeyGroupsASac
   DROP TABLE #CreateKeyGroupsASac1
   --   6.Drop work tables.Done
   --   7.Count new total of Cylinders
   SET @TOTAL = (SELECT TOP 1 Count(1) FROM keygroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   --      
   SELECT 1 
   -- Proces Completed.
END   ;";

            // Blocks on the asynchronous execution. Wait rethrows a faulted task as an
            // AggregateException, which the catch below turns into false.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
            task.Wait();

            // The boolean reported by ExecuteNonQuery becomes the result of the step.
            return task.Result;

         }
         catch
         {
            // An exception from the readiness check, the execution or the wait is reported as
            // false rather than propagated.
            return false;
         }
      }
   }
}
