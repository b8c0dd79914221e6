/*
 * Installs a new body for the stored procedure [keyAccesses].[CreateKeyAccessesRange] as schema
 * update 10897, adding a @ParentID parameter that is written into every row it creates. ID,
 * SchemaVersion and ReleaseDateTime identify the plugin, and ApplyUpdate checks the connection,
 * sends the single ALTER PROCEDURE batch and reports the outcome as a bool. The procedure copies
 * one template row @HowManyKeyAccesses times into a temp table, numbers IDKey consecutively from
 * @FirstKeyAccessID (100 for three rows gives 100, 101, 102), and copies all rows into
 * KeyAccesses. After each SQL step an @@error check selects and returns the error code, and a
 * unique index on (IDInstallation, IDSystem, KeyType, IDKey) rejects duplicate IDs before the
 * final copy. The template insert names ParentID, so the procedure needs the column that
 * Update10896 adds to KeyAccesses.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading.Tasks;
using CustomExceptions;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10100_10200
    {
    /// <summary>
    /// Each instance holds its own lazily set ID and release date; Clone uses MemberwiseClone, so a
    /// clone taken after the first read carries the cached values along.
    /// </summary>
    public class Update10897 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
        {
        // Fields
        private Guid    _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();

        /// <summary>
        /// Updater ID Getter
        /// </summary>
        public override Guid ID
            {
            // Computed only from GuidUtils.DnsNamespace and the full type name, then cached in
            // _Guid; Guid.Empty in the field means it has not been computed yet.
            get
                {
                // ID view above
                if (_Guid == Guid.Empty)
                    {
                    // Generate GUID
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                    }

                // Return Id
                return _Guid;
                }
            }

        /// <summary>
        /// Update Short Description Getter
        /// </summary>
        public override string Description
            {
            get
                {
                return "Alter PROCEDURE [keyAccesses].[CreateKeyAccessesRange] to add ParentID field";
                }
            }

        /// <summary>
        /// Schema Version The Plugin is Meant to Update Getter
        /// </summary>
        public override int SchemaVersion
            {
            get
                {
                // One above Update10896, the update that adds the ParentID column which this
                // procedure's template insert names.
                return 10897;
                }
            }

        /// <summary>
        /// Release date time getter
        /// </summary>
        public override DateTime ReleaseDateTime
            {
            // The field starts at default(DateTime), so that value doubles as the "not yet set"
            // flag and the date is filled in on the first read.
            get
                {
                // attributes
                if (_ReleaseDateTime == default(DateTime))
                    {
                    // Initialization - Year, month, day
                    _ReleaseDateTime = new DateTime(2016, 5, 2);
                    }

                // Return release date and time
                return _ReleaseDateTime;
                }
            }

        /// <summary>
        /// Get a Copy of the Instance
        /// </summary>
        /// <returns>Copy</returns>
        public IDatabaseUpdatePlugin Clone()
            {
            // Return copy
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
            }

        /// <summary>
        /// Apply Plugin Update Method Implementation
        /// </summary>
        /// <param name="connection">DB connection object</param>
        /// <returns>Success</returns>
        public override bool ApplyUpdate(object connection)
            {
            // Any exception from the readiness check, the call or task.Wait lands in the catch and
            // becomes false, so callers only ever see a bool. In the procedure, for more than 50
            // rows the template is doubled 1, 2, 4, 8 and topped up to 10, and each round copies
            // 10 rows; once the next round would reach the total, rows are added one at a time.
            // For 57: rounds reach 10 to 50, then 50 + 10 >= 57, so seven single rows give 57. A
            // count mismatch returns -1 before KeyAccesses is touched.
            try
                {
                // Validate connection
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    {
                    // Return exit error
                    return false;
                    }

                // Create query statement
                string commandText = 
@"ALTER PROCEDURE [keyAccesses].[CreateKeyAccessesRange]
    @FirstKeyAccessID int = 0,
   @HowManyKeyAccesses int = 0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @ParentID int = 0,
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
    INSERT INTO #CreateKeyAccessesASac1 (IDInstallation, IDSystem, KeyType, IDKey, Accesses, ParentID)
   VALUES (@IDInstallation, @IDSystem,@KeyType, 0, @Accesses, @ParentID)
 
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

END;
";

                // Execute non query command
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                // Wait for operation to complete
                task.Wait();

                // Return success
                return task.Result;
                }
            catch
                {
                // Return error
                return false;
                }
            }
        
        /// <summary>
        /// Explicit interface implementation that forwards to the base class, so the flag read or
        /// set through IDatabaseUpdatePlugin and through the base type is one value.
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
        /// Same forwarding as Applied: reads and writes go straight to the base class's
        /// AppliedDateTime.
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
        }
    }
