/*
 * Registers the schema update step that replaces the body of the stored procedure
 * [keyGroups].[CreateKeyGroupsRange], with the same identity members and ApplyUpdate flow as the
 * cylinders step. The updater reads the lazily cached ID and release date, then calls ApplyUpdate.
 * ApplyUpdate checks the connection, runs the ALTER text as one non-query, waits for it, and maps
 * a false result or any exception to false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Overrides the identity members and ApplyUpdate declared by DatabaseUpdatePluginBase for the
   /// step numbered 10830.
   /// </summary>
   public class Update10830 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Lazily filled caches; their default values mean "not computed yet", and MemberwiseClone
      /// copies them as they stand.
      /// </summary>
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #region IDatabaseUpdatePlugin

      public override Guid ID
      {
         get
         {
            if (_Guid == new Guid())
            {
               // Built from the full type name, so this step's ID differs from the cylinders
               // step's even though both follow the same pattern.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString() );
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Alter Stored procedure [cylinders].[CreateCylindersRange]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            // Literal, not derived from the class name.
            return 10830;
          }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2016, 4, 11);
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// Hides the base Clone through new; calls through a base-class reference do not reach this
      /// shallow copy.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// True only when the connection was ready and ExecuteNonQuery reported success; every other
      /// outcome, including exceptions, gives false.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Chech if we have to actually apply the update
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               // The script is never sent when the connection is not ready.
               return false;
            }


            String structsql =String.Empty;

             // The key group script follows the cylinders one step for step: one template row,
             // 10-row rounds above 50 finished with single rows, a count check that returns -1,
             // then numbering from @FirstKeyGroupID through @idrow. For example, 52 gives five
             // rounds of 10 and then 2 single rows. Unlike the cylinders script, Deleted is a
             // parameter here and the unique index covers only IDInstallation, IDSystem and ID.
             // Because @Total counts only Deleted = 0 rows, rows created with @Deleted = 1 are not
             // included in it.
             structsql += @"   ALTER PROCEDURE [keyGroups].[CreateKeyGroupsRange]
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
      SET @idrow = @FirstKeyGroupID - 1
      UPDATE #CreateKeyGroupsASac    SET @idrow = id = @idrow + 1
   COMMIT TRANSACTION 
   -- WE END THE LAST TRANSACCTION SO WE CAN PARALLELIZE AGAIN
   --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table
   CREATE UNIQUE INDEX #IX ON #CreateKeyGroupsASac ( IDInstallation ASC, IDSystem ASC, ID ASC)
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   4.Update ID on rows.Done 

   --   5.Insert in CreateKeyGroups.
   INSERT INTO keygroups SELECT * FROM  #CreateKeyGroupsASac
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   5.Insert in CreateKeyGroups.Done

   --   6.Drop work tables.
   DROP TABLE #CreateKeyGroupsASac
   DROP TABLE #CreateKeyGroupsASac1
   --   6.Drop work tables.Done
   --   7.Count new total of Cylinders
   SET @TOTAL = (SELECT TOP 1 Count(1) FROM keygroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   --      
   SELECT 1 
   -- Proces Completed.
END     ;";
            // Only redefines the procedure; Wait blocks until the command completes, and a task
            // fault is rethrown as an AggregateException that the catch below absorbs.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, structsql);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Swallows every exception and reports it only as false.
            return false;
         }
      }

      #endregion
   }
}
