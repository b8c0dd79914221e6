using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10831 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Implemented Interface

        #region IDatabaseUpdatePlugin

        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return @"Alter Stored procedure [cKeys].[CreateCKeysRange]"; }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10831;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 4, 11);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                string updateStoreProcedure = @"      ALTER PROCEDURE [cKeys].[CreateCKeysRange]
   @FirstCKeyID int =0,
   @HowManyCKeys int =0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
   @Name nvarchar(100) = '', 
    @Marking nchar(25) = '', 
    @AlternativeMarking nvarchar(25) = '',  
   @Notes nvarchar(max) = '',
   @CKeyType tinyint = 0,    
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,    
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_Hardware_CompVersion int,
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
    @Active bit = 1,
    @RecordVersion int = 1,
   @Total int OUTPUT
AS     
BEGIN
   SET NOCOUNT ON;
   DECLARE @err int = 0
   SET @Total = 0 
   --   1.Create temp tables. (we use temp tables not variable ones just in case big number of rows are procesed)
   SELECT * INTO #CreateCKeysASac  FROM CKeys WHERE 1=2 
   SELECT * INTO #CreateCKeysASac1 FROM CKeys WHERE 1=2 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table.
   -- declare counters
   DECLARE @Comptador INT = 0;  -- rows inserted counter
   DECLARE @Increment INT = 1;  -- how many rows are inserted in one round
   DECLARE @BigProcess INT = -1; -- flag 
   -- insert one rows
   INSERT INTO #CreateCKeysASac1 (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, 
        Active, RecordVersion)
   VALUES (@IDInstallation, @IDSystem, 0, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, 
        @Active, @RecordVersion)

   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --
   IF @HowManyCKeys > 50  -- if we insert more than 50 cylinders we insert 10 rows per round
      BEGIN
         --      Running BigProcess chunks of 10 rows. 
         INSERT INTO #CreateCKeysASac1 SELECT * FROM  #CreateCKeysASac1  -- 2 rows now in #CreateCKeysASac1
         INSERT INTO #CreateCKeysASac1 SELECT * FROM  #CreateCKeysASac1  -- 4 rows now in #CreateCKeysASac1
         INSERT INTO #CreateCKeysASac1 SELECT * FROM  #CreateCKeysASac1  -- 8 rows now in #CreateCKeysASac1
         INSERT INTO #CreateCKeysASac1 SELECT TOP 2 * FROM  #CreateCKeysASac1 -- 10 rows now in #CreateCKeysASac1
         SET @Increment = 10  -- how many rows we will insert per round
         SET @BigProcess = 1  -- flag we are inserting more than one row per round
      END
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   2.Prepare origin table. Done 
 
   --   3.Insert a lot of rows.
   -- Start inserting in temp table
   WHILE @Comptador < @HowManyCKeys  
   BEGIN
      INSERT INTO #CreateCKeysASac SELECT * FROM  #CreateCKeysASac1  
      SET @Comptador = @Comptador + @Increment
      IF @BigProcess = 1 
         IF (@Comptador + @Increment ) >= @HowManyCKeys  -- we overflow the total of rows in the next round?
            BEGIN  -- yes, so we insert one by one just to the correct number
               WHILE @Comptador < @HowManyCKeys  
                  BEGIN
                     INSERT INTO #CreateCKeysASac SELECT TOP 1 * FROM  #CreateCKeysASac1  
                     SET @Comptador = @Comptador + 1
                  END
            END 
   END
 
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   -- Check number of rows created 
   DECLARE @CountRows int = ( SELECT COUNT(*) from #CreateCKeysASac )
   IF @CountRows <> @HowManyCKeys RETURN -1
   --   3.Insert a lot of rows. Done 
 
    --   4.Update ID on rows.'
   -- WE DONT WANT TO PARALLELIZE THIS ONE TO AVOID DUPLICATE VALUES
   SET TRANSACTION ISOLATION LEVEL SERIALIZABLE

   BEGIN TRANSACTION
      DECLARE @idrow INT 
      SET @idrow = @FirstCKeyID -1
      UPDATE #CreateCKeysASac    SET @idrow = id = @idrow + 1
   COMMIT TRANSACTION 
   -- WE END THE LAST TRANSACCTION SO WE CAN PARALLELIZE AGAIN
   --    4.Update ID on rows.Create Index Unique.  So we check that there is no duplicate ID values and would be easy to insert in the master table
   CREATE UNIQUE INDEX #IX ON #CreateCKeysASac ( IDInstallation ASC, IDSystem ASC, CKeyType ASC, ID ASC, Deleted ASC)
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END
   --   4.Update ID on rows.Done 

   --   5.Insert in Cylinders.
   INSERT INTO CKeys SELECT * FROM  #CreateCKeysASac
   SELECT @err = @@error 
   IF @err <> 0 BEGIN SELECT @err RETURN @err END

   --   5.Insert in Cylinders.Done

   --   6.Drop work tables.
   DROP TABLE #CreateCKeysASac
   DROP TABLE #CreateCKeysASac1
   --   6.Drop work tables.Done
   --   7.Count new total of Cylinders
   SET @TOTAL = (SELECT TOP 1 Count(1) FROM CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   --   
   SELECT 1 
   -- Proces Completed.
END   ;";

                Task<bool> doTask = DatabaseUtils.ExecuteNonQuery(connection, updateStoreProcedure);
                doTask.Wait();
                return doTask.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion IDatabaseUpdatePlugin

        #region DatabaseUpdatePluginBase

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

        #endregion DatabaseUpdatePluginBase

        #endregion Implemented Interface

        #region Constructor

        public Update10831()
        {
        }

        #endregion Constructor
    }
}
