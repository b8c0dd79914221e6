/*
 * Registers schema update 10747, which creates the stored procedure keyGroups.CreateKeyGroupsRange
 * and changes no data itself. The updater reads ID, SchemaVersion, ReleaseDateTime and Description
 * from the instance, and the Applied flags pass straight through to DatabaseUpdatePluginBase.
 * ApplyUpdate sends the whole CREATE PROCEDURE batch over the given connection and blocks until it
 * finishes. Every failure path ends in false, never in an exception.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Linq;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Class Update10747
   /// </summary>
   /// <seealso cref="DBSchemaUpdaterCommon.DatabaseUpdatePluginBase" />
   /// <seealso cref="Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin" />
   public class Update10747 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Fields

      /// <summary>
      /// Holds the ID after its first computation; Guid.Empty means it has not been computed yet.
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// Holds the release date after first use; default(DateTime) means it has not been set yet.
      /// </summary>
      private DateTime _ReleaseDateTime;

      #endregion

      #region Properties

      /// <summary>
      /// Gets a value indicating whether applied.
      /// </summary>
      /// <value><c>true</c> if applied; otherwise, <c>false</c>.</value>
      bool IDatabaseUpdatePlugin.Applied
      {
         // Explicit interface member that reads the base class state, so both views share one
         // flag.
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      /// <summary>
      /// Gets the applied date time.
      /// </summary>
      /// <value>The applied date time.</value>
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         // Forwards to the base value in the same way as Applied.
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      /// <summary>
      /// Gets the identifier.
      /// </summary>
      /// <value>The identifier.</value>
      public override Guid ID
      {
         get
         {
            // The GUID is computed from GetType().ToString(), the namespace-qualified class name,
            // so renaming or moving the class changes the ID.
            if ( _Guid == default( Guid ) ) _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );

            return _Guid;
         }
      }

      /// <summary>
      /// Gets the description.
      /// </summary>
      /// <value>The description.</value>
      public override string Description
      {
         get
         {
            // Plain text for display; it is not used when the update runs.
            return "Create Stored procedure   [keygroups].[CreateKeyGroupsRange]";
         }
      }

      /// <summary>
      /// Gets the version.
      /// </summary>
      /// <value>The schema version.</value>
      public override int SchemaVersion
      {
         get
         {
            // Version number for this update, matching the class name; the update is placed at
            // this position among the other numbered updates.
            return 10747;
         }
      }

      /// <summary>
      /// Gets the release date time.
      /// </summary>
      /// <value>The release date time.</value>
      public override DateTime ReleaseDateTime
      {
         get
         {
            // Computed on first read and kept in the field; later reads return the stored value.
            if ( _ReleaseDateTime == default( DateTime ) ) _ReleaseDateTime = new DateTime( 2016, 03, 18);

            return _ReleaseDateTime;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Clones this instance.
      /// </summary>
      /// <returns>IDatabaseUpdatePlugin.</returns>
      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy: the clone starts with the cached ID, release date and base state of this
         // instance.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }
      /// <summary>
      /// Applies the update.
      /// </summary>
      /// <param name="connection">The connection.</param>
      /// <returns><c>true</c> if success, <c>false</c> otherwise.</returns>
      public override bool ApplyUpdate( object connection )
      {
         try
         {
            // A connection that is not ready returns false before any SQL is sent.
            if ( !DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) ) return false;

            // The procedure copies one seed row into a work table: 1 row per round for up to 50,
            // 10 rows per round above 50. When the next round would reach the total, it adds rows
            // one at a time. For 55 rows, five rounds give 50; then 60 >= 55, so 5 single rows
            // follow. A count mismatch returns -1. IDs then run upward from @FirstKeyGroupID + 1,
            // so 100 gives 101, 102 and so on. A unique index rejects duplicates before the copy
            // into keygroups, and success selects 1.
            string lquery = "  CREATE PROCEDURE [keyGroups].[CreateKeyGroupsRange]\r\n   @FirstKeyGroupID AS int = 0,\r\n   @HowManyKeyGroups INT = 0,\r\n    @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n    @IDMechanicalPosition int = 0,\r\n   @Name nvarchar(100) = '', \r\n   @Notes nvarchar(max) = '',\r\n   @KeyGroupType tinyint = 0,\r\n    @KeyGroupTypeApplied bit = 0,   \r\n    @Deleted bit = 0,\r\n    @CLIQIdentity_Group int = 0,\r\n    @CLIQIdentity_ID int = 0,\r\n    @Counters_NextElectronicKeyCLIQIdentityID int = 1,\r\n    @Lockings tinyint = 16,\r\n    @NextElectronicKeyHwUID int = 1,\r\n    @TotalOfElectronicKeys int = 0,\r\n   @RecordVersion int = 1\r\nAS    \r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   DECLARE @err int = 0\r\n   --   1.Create temp tables. (we use temp tables not variable ones just in case big number of rows are procesed)\r\n   SELECT * INTO #CreateKeyGroupsASac  FROM keygroups WHERE 1=2 \r\n   SELECT * INTO #CreateKeyGroupsASac1 FROM keygroups WHERE 1=2 \r\n   SELECT @err = @@error \r\n   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n   --   2.Prepare origin table.\r\n   -- declare counters\r\n   DECLARE @Comptador INT = 0;  -- rows inserted counter\r\n   DECLARE @Increment INT = 1;  -- how many rows are inserted in one round\r\n   DECLARE @BigProcess INT = -1; -- flag \r\n   -- insert one rows\r\n   INSERT INTO #CreateKeyGroupsASac1 (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, \r\n                     Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, TotalOfElectronicKeys, RecordVersion)\r\n    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, 0, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, \r\n            @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @TotalOfElectronicKeys, @RecordVersion)\r\n \r\n   SELECT @err = @@error \r\n   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n   --\r\n   IF @HowManyKeyGroups > 50  -- if we insert more than 50 cylinders we insert 10 rows per round\r\n      BEGIN\r\n         --      Running BigProcess chunks of 10 rows. \r\n         INSERT INTO #CreateKeyGroupsASac1 SELECT * FROM  #CreateKeyGroupsASac1  -- 2 rows now in #CreateKeyGroupsASac1\r\n         INSERT INTO #CreateKeyGroupsASac1 SELECT * FROM  #CreateKeyGroupsASac1  -- 4 rows now in #CreateKeyGroupsASac1\r\n         INSERT INTO #CreateKeyGroupsASac1 SELECT * FROM  #CreateKeyGroupsASac1  -- 8 rows now in #CreateKeyGroupsASac1\r\n         INSERT INTO #CreateKeyGroupsASac1 SELECT TOP 2 * FROM  #CreateKeyGroupsASac1 -- 10 rows now in #CreateKeyGroupsASac1\r\n         SET @Increment = 10  -- how many rows we will insert per round\r\n         SET @BigProcess = 1  -- flag we are inserting more than one row per round\r\n      END\r\n   SELECT @err = @@error \r\n   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n   --   2.Prepare origin table. Done \r\n \r\n   --   3.Insert a lot of rows.\r\n   -- Start inserting in temp table\r\n   WHILE @Comptador < @HowManyKeyGroups  \r\n   BEGIN\r\n      INSERT INTO #CreateKeyGroupsASac SELECT * FROM  #CreateKeyGroupsASac1  \r\n      SET @Comptador = @Comptador + @Increment\r\n      IF @BigProcess = 1 \r\n         IF (@Comptador + @Increment ) >= @HowManyKeyGroups  -- we overflow the total of rows in the next round?\r\n            BEGIN  -- yes, so we insert one by one just to the correct number\r\n               WHILE @Comptador < @HowManyKeyGroups  \r\n                  BEGIN\r\n                     INSERT INTO #CreateKeyGroupsASac SELECT TOP 1 * FROM  #CreateKeyGroupsASac1  \r\n                     SET @Comptador = @Comptador + 1\r\n                  END\r\n            END \r\n   END\r\n \r\n   SELECT @err = @@error \r\n   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n   -- Check number of rows created \r\n   DECLARE @CountRows int = ( SELECT COUNT(*) from #CreateKeyGroupsASac )\r\n   IF @CountRows <> @HowManyKeyGroups RETURN -1\r\n   --   3.Insert a lot of rows. Done \r\n \r\n    --   4.Update ID on rows.'\r\n   -- WE DONT WANT TO PARALLELIZE THIS ONE TO AVOID DUPLICATE VALUES\r\n   SET TRANSACTION ISOLATION LEVEL SERIALIZABLE\r\n\r\n   BEGIN TRANSACTION\r\n      DECLARE @idrow INT \r\n      SET @idrow = @FirstKeyGroupID\r\n      UPDATE #CreateKeyGroupsASac    SET @idrow = id = @idrow + 1\r\n   COMMIT TRANSACTION \r\n   -- WE END THE LAST TRANSACCTION SO WE CAN PARALLELIZE AGAIN\r\n   --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table\r\n   CREATE UNIQUE INDEX #IX ON #CreateKeyGroupsASac ( IDInstallation ASC, IDSystem ASC, ID ASC)\r\n   SELECT @err = @@error \r\n   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n   --   4.Update ID on rows.Done \r\n\r\n   --   5.Insert in Cylinders.\r\n   INSERT INTO keygroups SELECT * FROM  #CreateKeyGroupsASac\r\n   SELECT @err = @@error \r\n   IF @err <> 0 BEGIN SELECT @err RETURN @err END\r\n   --   5.Insert in Cylinders.Done\r\n\r\n   --   6.Drop work tables.\r\n   DROP TABLE #CreateKeyGroupsASac\r\n   DROP TABLE #CreateKeyGroupsASac1\r\n   --   6.Drop work tables.Done\r\n   \r\n   SELECT 1 \r\n   -- Proces Completed.\r\n\r\nEND  ;";

            // This only creates the procedure. If it already exists, SQL Server rejects the
            // CREATE, and the error comes back as a false result or as an exception caught below.
            var lresult = DatabaseUtils.ExecuteNonQuery( connection, lquery );
            // Blocks the caller until the batch completes. An exception in the task is raised here
            // and caught below.
            lresult.Wait();

            // The result of ExecuteNonQuery is passed through unchanged as the success flag.
            return lresult.Result;
         }
         catch 
         {            
            // Any exception, including one from the connection check, becomes false, so the caller
            // gets no error detail.
            return false;
         }  

      }

      #endregion

   }

}
