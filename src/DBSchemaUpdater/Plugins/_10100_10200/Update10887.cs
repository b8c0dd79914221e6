/*
 * Installs the SQL Server stored procedure [keyAccesses].[CreateKeyAccessesRange] as one
 * schema-update step. ID and ReleaseDateTime are computed on first read and cached. ApplyUpdate
 * checks the connection, sends the script through DatabaseUtils.ExecuteNonQuery, blocks until it
 * finishes and turns any exception into false. The procedure builds @HowManyKeyAccesses copies of
 * one row carrying @Accesses in a temp table and numbers their IDKey values consecutively from
 * @FirstKeyAccessID, so 100 with three rows gives 100, 101 and 102. It then checks the rows with a
 * unique index and copies them into KeyAccesses.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10887: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;

      /// <summary>
      /// Computed on first read from the type's full name through GuidUtils.Create and cached in
      /// _Guid.
      /// </summary>
      public override Guid ID 
      { 
         get 
         {
            if (_Guid == default(Guid))
            {
               _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(
                                                  DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;                                      
         }
      }

      private DateTime _ReleaseDateTime;

      public override string Description { get { return "Alter the store procedures [keyAccesses].[CreateKeyAccessesRange]"; } }
      
      public override int SchemaVersion { get { return 10887; } }

      public override DateTime ReleaseDateTime 
      { 
         get 
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 04, 28);            
            }
            return _ReleaseDateTime;
         }
      }

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Above 50 rows, the seed table grows to 10 identical rows and each round copies all
            // of them. Once the next round would reach or pass the target, rows are added one at a
            // time. For 57 rows, the counter goes 10, 20, 30, 40, 50; then 50 plus 10 is at least
            // 57, so seven single rows follow. At 50 rows or fewer, each round copies the one seed
            // row. A final count other than the target returns -1 before any row reaches
            // KeyAccesses, and a target of 0 inserts nothing.
            string Script =
@"CREATE PROCEDURE [keyAccesses].[CreateKeyAccessesRange]
    @FirstKeyAccessID int = 0,
   @HowManyKeyAccesses int = 0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @Accesses varBinary(max)
AS     
BEGIN
   SET NOCOUNT OFF;
   DECLARE @err int = 0
   --   1.Create temp tables. (we use temp tables not variable ones just in case big number of rows are procesed)
   SELECT * INTO #CreateKeyAccessesASac  FROM KeyAccesses WHERE 1=2 
   SELECT * INTO #CreateKeyAccessesASac1 FROM KeyAccesses WHERE 1=2 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table.
   -- declare counters
   DECLARE @Comptador INT = 0;  -- rows inserted counter
   DECLARE @Increment INT = 1;  -- how many rows are inserted in one round
   DECLARE @BigProcess INT = -1; -- flag 
   -- insert one rows
    INSERT INTO #CreateKeyAccessesASac1 (IDInstallation, IDSystem, KeyType, IDKey, Accesses)
   VALUES (@IDInstallation, @IDSystem,@KeyType, 0, @Accesses)
 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --
   IF @HowManyKeyAccesses > 50  -- if we insert more than 50 KeyAccesses we insert 10 rows per round
      BEGIN
         --      Running BigProcess chunks of 10 rows. 
         INSERT INTO #CreateKeyAccessesASac1 SELECT * FROM  #CreateKeyAccessesASac1  -- 2 rows now in #CreateKeyAccessesASac1
         INSERT INTO #CreateKeyAccessesASac1 SELECT * FROM  #CreateKeyAccessesASac1  -- 4 rows now in #CreateKeyAccessesASac1
         INSERT INTO #CreateKeyAccessesASac1 SELECT * FROM  #CreateKeyAccessesASac1  -- 8 rows now in #CreateKeyAccessesASac1
         INSERT INTO #CreateKeyAccessesASac1 SELECT TOP 2 * FROM  #CreateKeyAccessesASac1 -- 10 rows now in #CreateKeyAccessesASac1
         SET @Increment = 10  -- how many rows we will insert per round
         SET @BigProcess = 1  -- flag we are inserting more than one row per round
      END
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table. Done 
 
   --   3.Insert a lot of rows.
   -- Start inserting in temp table
   WHILE @Comptador < @HowManyKeyAccesses  
   BEGIN
      INSERT INTO #CreateKeyAccessesASac SELECT * FROM  #CreateKeyAccessesASac1  
      SET @Comptador = @Comptador + @Increment
      IF @BigProcess = 1 
         IF (@Comptador + @Increment ) >= @HowManyKeyAccesses  -- we overflow the total of rows in the next round?
            BEGIN  -- yes, so we insert one by one just to the correct number
               WHILE @Comptador < @HowManyKeyAccesses  
                  BEGIN
                     INSERT INTO #CreateKeyAccessesASac SELECT TOP 1 * FROM  #CreateKeyAccessesASac1  
                     SET @Comptador = @Comptador + 1
                  END
            END 
   END
 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   -- Check number of rows created 
   DECLARE @CountRows int = ( SELECT COUNT(*) from #CreateKeyAccessesASac )
   IF @CountRows <> @HowManyKeyAccesses RETURN -1
   --   3.Insert a lot of rows. Done 
 
    --   4.Update ID on rows.'
      DECLARE @idrow INT 
      SET @idrow = @FirstKeyAccessID -1
      UPDATE #CreateKeyAccessesASac    SET @idrow = idKey = @idrow + 1
   --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table

   CREATE UNIQUE INDEX #IX ON #CreateKeyAccessesASac ( IDInstallation ASC, IDSystem ASC, KeyType ASC, IDKey ASC)
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   4.Update ID on rows.Done 

   --   5.Insert in KeyAccesses.
   INSERT INTO KeyAccesses SELECT * FROM  #CreateKeyAccessesASac
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END

   --   5.Insert in KeyAccesses.Done

   --   6.Drop work tables.
   DROP TABLE #CreateKeyAccessesASac
   DROP TABLE #CreateKeyAccessesASac1
   --   6.Drop work tables.Done
   -- Proces Completed.

END;";
            // Running the script only stores the procedure. Its temp tables copy the KeyAccesses
            // columns through SELECT INTO with WHERE 1=2, which keeps the final SELECT * insert in
            // matching column order.
            Task<bool> TaskApplyUpdateDB = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
            TaskApplyUpdateDB.Wait();
            return TaskApplyUpdateDB.Result;
         }
         catch
         {
            // Exceptions, including the AggregateException that Wait throws for a faulted task,
            // are reported as false.
            return false;
         }
      }
   }
}
