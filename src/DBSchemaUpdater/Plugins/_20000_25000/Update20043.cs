/*
 * Adds a stored procedure that bulk-creates a run of RemotePDs rows, all copied from one set of
 * field values and given consecutive IDs. It then reports how many non-deleted rows the
 * installation and system now hold. The C# side only sends the CREATE PROCEDURE script over the
 * supplied connection, waits for it and maps the outcome to true or false. Inside the procedure,
 * two temp tables carry the work in stages: build a template, multiply it to the requested count,
 * number the IDs, check them with a unique index and copy everything into RemotePDs.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20043 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields...

        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin implementation (public overrided & implemented realization)...

        #region Propeties...

        /// <summary>
        /// Lazily built from the DNS namespace and the type name, then held in _Guid.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create the stored procedure [remotePDs].[CreateRemotePDsRange]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20043;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Public actions...

        /// <summary>
        /// Shallow copy, so cached field values are shared by value with the clone.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Runs synchronously: the task from ExecuteNonQuery is waited on, so the calling thread
        /// blocks until the script finishes. Any exception along the way is swallowed into false.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL is sent when the connection is not ready; the update simply reports
                // false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Both temp tables start as empty copies of RemotePDs' columns, since WHERE 1=2
                // matches nothing. #CreateRemotePDs1 holds one template row with ID 0. Above 50
                // requested rows it is doubled three times and topped up by two to hold 10, so
                // each round adds 10 rows, and once the next round would reach the target, single
                // rows finish. For 57, rounds reach 10, 20, 30, 40 and 50, then seven single rows
                // reach 57. A count that still differs, as with a negative request, returns -1.
                string _sCommand = @"CREATE PROCEDURE [remotePDs].[CreateRemotePDsRange]
   @FirstRemotePDID int =0,
   @HowManyRemotePDs int =0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
   @Name nvarchar(100) = '', 
    @Marking nchar(25) = '', 
    @Label nchar(25) = '',  
   @Notes nvarchar(max) = '',
   @RemotePDType tinyint = 0,    
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,    
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber char(20) = '',
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @ProgrammingInfo_MACAddress char(12) = '',
    @ProgrammingInfo_AlternativeFCodesUsed Bit = 0,
    @IDElectronicProductAssigned int = 0,
    @RecordVersion int = 1,
   @Total int OUTPUT
AS     
BEGIN
   SET NOCOUNT ON;
   DECLARE @err int = 0
   SET @Total = 0 
   --   1.Create temp tables. (we use temp tables not variable ones just in case big number of rows are procesed)
   SELECT * INTO #CreateRemotePDs  FROM RemotePDs WHERE 1=2 
   SELECT * INTO #CreateRemotePDs1 FROM RemotePDs WHERE 1=2 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table.
   -- declare counters
   DECLARE @Counter INT = 0;  -- rows inserted counter
   DECLARE @Increment INT = 1;  -- how many rows are inserted in one round
   DECLARE @BigProcess INT = -1; -- flag 
   -- insert one rows
   INSERT INTO #CreateRemotePDs1 (IDInstallation, IDSystem, ID, Name, Marking, Label, Notes, RemotePDType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, PRogrammingInfo_MACAddress, ProgrammingInfo_AlternativeFCodesUsed, RecordVersion)
   VALUES (@IDInstallation, @IDSystem, 0, @Name, @Marking, @Label, @Notes, @RemotePDType, @Deleted, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_MACAddress, @ProgrammingInfo_AlternativeFCodesUsed, @RecordVersion)

   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --
   IF @HowManyRemotePDs > 50  -- if we insert more than 50 items we insert 10 rows per round
      BEGIN
         --      Running BigProcess chunks of 10 rows. 
         INSERT INTO #CreateRemotePDs1 SELECT * FROM  #CreateRemotePDs1  -- 2 rows now in #CreateRemotePDs1
         INSERT INTO #CreateRemotePDs1 SELECT * FROM  #CreateRemotePDs1  -- 4 rows now in #CreateRemotePDs1
         INSERT INTO #CreateRemotePDs1 SELECT * FROM  #CreateRemotePDs1  -- 8 rows now in #CreateRemotePDs1
         INSERT INTO #CreateRemotePDs1 SELECT TOP 2 * FROM  #CreateRemotePDs1 -- 10 rows now in #CreateRemotePDs1
         SET @Increment = 10  -- how many rows we will insert per round
         SET @BigProcess = 1  -- flag we are inserting more than one row per round
      END
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table. Done 
 
   --   3.Insert a lot of rows.
   -- Start inserting in temp table
   WHILE @Counter < @HowManyRemotePDs 
   BEGIN
      INSERT INTO #CreateRemotePDs SELECT * FROM  #CreateRemotePDs1  
      SET @Counter = @Counter + @Increment
      IF @BigProcess = 1 
         IF (@Counter + @Increment ) >= @HowManyRemotePDs  -- we overflow the total of rows in the next round?
            BEGIN  -- yes, so we insert one by one just to the correct number
               WHILE @Counter < @HowManyRemotePDs 
                  BEGIN
                     INSERT INTO #CreateRemotePDs SELECT TOP 1 * FROM  #CreateRemotePDs1  
                     SET @Counter = @Counter + 1
                  END
            END 
   END
 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   -- Check number of rows created 
   DECLARE @CountRows int = ( SELECT COUNT(*) from #CreateRemotePDs )
   IF @CountRows <> @HowManyRemotePDs RETURN -1
   --   3.Insert a lot of rows. Done 
 
    --   4.Update ID on rows.'
   -- WE DONT WANT TO PARALLELIZE THIS ONE TO AVOID DUPLICATE VALUES
   SET TRANSACTION ISOLATION LEVEL SERIALIZABLE

   BEGIN TRANSACTION
      DECLARE @idrow INT 
      SET @idrow = @FirstRemotePDID -1
      UPDATE #CreateRemotePDs    SET @idrow = id = @idrow + 1
   COMMIT TRANSACTION 
   -- WE END THE LAST TRANSACCTION SO WE CAN PARALLELIZE AGAIN
   --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table
   CREATE UNIQUE INDEX #IX ON #CreateRemotePDs ( IDInstallation ASC, IDSystem ASC, RemotePDType ASC, ID ASC, Deleted ASC)
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   4.Update ID on rows.Done 

   --   5.Insert in RemotePDs.
   INSERT INTO RemotePDs SELECT * FROM  #CreateRemotePDs
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END

   --   5.Insert in RemotePDs.Done

   --   6.Drop work tables.
   DROP TABLE #CreateRemotePDs
   DROP TABLE #CreateRemotePDs1
   --   6.Drop work tables.Done
   --   7.Count new total of RemotePDs
   SET @TOTAL = (SELECT TOP 1 Count(1) FROM RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   --   
   SELECT 1 
   -- Proces Completed.
END;";
                // After the count check, the script numbers IDs with SET @idrow = id = @idrow + 1
                // inside a serializable transaction, so @FirstRemotePDID 100 with three rows gives
                // IDs 100, 101 and 102. The unique index on the temp table fails on any repeated
                // key before rows reach RemotePDs. Each @@error check sees only the statement just
                // before it and, when non-zero, selects and returns that number. Success ends with
                // @Total and a final SELECT 1.
                var task = DatabaseUtils.ExecuteNonQuery(connection, _sCommand);
                task.Wait();
                // task.Result is ExecuteNonQuery's outcome for creating the procedure, not
                // anything the procedure returns when later called.
                return task.Result;
            }
            catch { return false; }
        }
        #endregion

        #endregion
    }
}
