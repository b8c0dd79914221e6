/*
 * Moves the schema to version 29023. ApplyUpdate copies a set of ALTER PROCEDURE texts into a new
 * list and appends three statements: a drop of one procedure, the constraint drops for
 * KeyGroups.TotalOfElectronicKeys, and the drop of that column. It runs them in that order on the
 * connection and stops at the first false result. None of the altered procedures names
 * TotalOfElectronicKeys, so they still match the tables afterward. When asked to cascade,
 * SetDeleted flags a group's keys that have a positive CLIQIdentity_Group or CLIQIdentity_ID,
 * ProgrammingInfo_Mode 2 or Lockings bit 2 set, and deletes the group's other keys.
 */
namespace DBSchemaUpdater.Plugins._29001_30000
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using Utils.Misc;

    /// <summary>
    ///     Removes TotalOfElectronicKeys column from KeyGroups table.
    /// </summary>
    /// <seealso cref="Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin" />
    public class Update29023 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private readonly string[] _alterProcedures =
        {
        #region CreateElectronicKey
        @"
ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
    @NewElectronicKeyID int = 0,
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
    @ExternalId nvarchar(100) = NULL,
    @ProductId nvarchar(100) = NULL,
    @IDOrder int = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion,
ProgrammingInfo_Firmware_BoardStamp,StartDST,EndDST,Replaced, RecordVersion, ExternalId, ProductId, IDOrder)
    VALUES (@NewElectronicKeyID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion,
@ProgrammingInfo_Firmware_BoardStamp,@StartDST,@EndDST,@Replaced, @RecordVersion, @ExternalId, @ProductId, @IDOrder)

        SELECT * FROM ElectronicKeys WHERE (ID = @NewElectronicKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;
"
        #endregion
        ,
        #region CreateElectronicKeysRange
       @"
ALTER PROCEDURE [electronicKeys].[CreateElectronicKeysRange]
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
    @ForCLIQConnect bit = 0,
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
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,StartDST,EndDST,Replaced, RecordVersion, ForCLIQConnect)
    VALUES (0, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,@StartDST,@EndDST,@Replaced, @RecordVersion, @ForCLIQConnect)
 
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
        SET @idrow = @FirstElectronicKeyID -1
        UPDATE #CreateElectronicKeysASac     SET @idrow = id = @idrow + 1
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

END;
"

        #endregion
        ,
        #region CreateKeyGroup
        @"
ALTER PROCEDURE [keyGroups].[CreateKeyGroup]
    @NewKeyGroupID int = 0,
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
    @RecordVersion int = 1,
    @ExternalId nvarchar(100) = NULL,
    @IDOrder int = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, RecordVersion,
ExternalId, IDOrder)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @NewKeyGroupID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @RecordVersion,
@ExternalId, @IDOrder)

    SELECT * FROM KeyGroups WHERE (ID = @NewKeyGroupID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;
"
        #endregion
        ,
        #region CreateKeyGroupsRange
        @"
   ALTER PROCEDURE [keyGroups].[CreateKeyGroupsRange]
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
                            Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, RecordVersion)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, 0, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, 
                @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @RecordVersion)
 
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
        UPDATE #CreateKeyGroupsASac     SET @idrow = id = @idrow + 1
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
END;
"
        #endregion
        ,
        #region RestoreKeyGroupFromBackup
        @"
ALTER PROCEDURE [keyGroups].[RestoreKeyGroupFromBackup]
    @ID int = 0,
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
    @RecordVersion int = 1

AS    
BEGIN
    SET NOCOUNT OFF;

    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, RecordVersion)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @RecordVersion)

END;
"
        #endregion
                ,
        #region RestoreKeyGroupFromBackup
        @"
ALTER PROCEDURE [keyGroups].[RestoreKeyGroupFromBackup]
    @ID int = 0,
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
    @RecordVersion int = 1

AS    
BEGIN
    SET NOCOUNT OFF;

    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, RecordVersion)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @RecordVersion)

END;
"
        #endregion
        ,
        #region SetDeleted
        @"
ALTER PROCEDURE [keyGroups].[SetDeleted]
   @IDInstallation int = 0,
    @IDSystem int = 0,
    @IDKeyGroup int = 0,
   @Deleted bit = 0,
   @SetAsDeleteChildElectronicKeys bit = 0
AS
BEGIN
   SET NOCOUNT OFF;   

   UPDATE dbo.KeyGroups SET Deleted = @Deleted WHERE
      (IDInstallation = @IDInstallation) AND
      (IDSystem = @IDSystem) AND
      (ID = @IDKeyGroup)

   IF (@SetAsDeleteChildElectronicKeys = 1)
   BEGIN
      UPDATE dbo.ElectronicKeys SET Deleted = @Deleted WHERE
         (IDInstallation = @IDInstallation) AND
         (IDSystem = @IDSystem) AND
         (IDKeyGroup = @IDKeyGroup) AND
            ((CLIQIdentity_Group > 0) OR
            (CLIQIdentity_ID > 0) OR 
            (ProgrammingInfo_Mode = 2) OR
            ((Lockings & 2) <> 0))

      DELETE FROM dbo.ElectronicKeys WHERE
         (IDInstallation = @IDInstallation) AND
         (IDSystem = @IDSystem) AND
         (IDKeyGroup = @IDKeyGroup) AND
         (CLIQIdentity_Group <= 0) AND
         (CLIQIdentity_ID <= 0) AND
         (ProgrammingInfo_Mode <> 2) AND
         ((Lockings & 2) = 0)
   END
   
END;
"
        #endregion
        ,
        #region UpdateKeyGroupByID
        @"
 ALTER PROCEDURE [keyGroups].[UpdateKeyGroupByID]
    @IDInstallation int,
    @IDSystem int,
    @ID int,
    @Name nvarchar(100),
    @Notes Text,
    @KeyGroupType tinyint,
    @KeyGroupTypeApplied bit,
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Counters_NextElectronicKeyCLIQIdentityID int,
    @Lockings tinyint = 16
AS
    SET NOCOUNT ON;
    UPDATE dbo.KeyGroups SET
        Name = @Name,
        Notes = @Notes,
        KeyGroupType = @KeyGroupType,
        KeyGroupTypeApplied = @KeyGroupTypeApplied,
        Deleted = @Deleted,
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Counters_NextElectronicKeyCLIQIdentityID = @Counters_NextElectronicKeyCLIQIdentityID,
        Lockings = @Lockings
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);
"
        #endregion

    };

        #region Constraint
        /// <summary>
        /// Queued last in ApplyUpdate, after the constraint drops for the same column, because SQL
        /// Server refuses to drop a column while a constraint still depends on it. Once this runs,
        /// any statement that names TotalOfElectronicKeys on KeyGroups fails. The procedure texts
        /// are therefore altered first, so that none of the procedures they cover still lists the
        /// column.
        /// </summary>
        private const string DropColumn =
@"ALTER TABLE [dbo].[KeyGroups] DROP COLUMN [TotalOfElectronicKeys];";
        #endregion

        /// <summary>
        /// Removes the procedure tied to the dropped column and runs before the constraint and
        /// column drops. It has no existence check, so SQL Server raises an error if the procedure
        /// is already gone. Whatever ExecuteNonQuery then reports decides, through All, whether the
        /// statements after it run.
        /// </summary>
        private const string DropProcedure =
        @"DROP PROCEDURE [keyGroups].[ChangeTotalOfElectronicKeys]";

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone refers to the same _alterProcedures
        /// array and copies the base class fields as they are at the time of the call. Sharing the
        /// array does no harm here: ApplyUpdate copies it with ToList before appending, and no
        /// other member of this class writes to it.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        /// <summary>
        ///     Return the schema version the update plugin module represent.
        /// </summary>
        /// <value>
        ///     The version of the schema.
        /// </value>
        public override int SchemaVersion => 29023;

        /// <summary>
        ///     A short description of what the update plugin module do.
        /// </summary>
        /// <value>
        ///     The description.
        /// </value>
        public override string Description => "Remove TotalOfElectronicKeys column from KeyGroups table";

        /// <summary>
        ///     Applies the update.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            // ToList returns a new List<string>, so the three appends below leave the shared
            // _alterProcedures array untouched, and each cast back to List<string> succeeds. The
            // final order is every ALTER PROCEDURE text in array order, then the DROP PROCEDURE,
            // then the constraint drops built for TotalOfElectronicKeys on KeyGroups, then the
            // DROP COLUMN. Reordering so that the column drop comes before the constraint drops
            // would make it fail.
            IEnumerable<string> sqlStatements = _alterProcedures.ToList();
            ((List<string>)sqlStatements).Add(DropProcedure);
            ((List<string>)sqlStatements).Add("KeyGroups".CreateDropConstraintsFor("TotalOfElectronicKeys"));
            ((List<string>) sqlStatements).Add(DropColumn);
            // All stops at the first element whose predicate is false, so the statements are
            // issued one after another, and the first false result skips every later one and makes
            // the method return false. For example, if an ALTER reports false, the procedure, the
            // constraints and the column are all left in place. The list is never empty here,
            // because the three appended drops are always present, so the empty-sequence true of
            // All cannot arise.
            return sqlStatements.All(sql => connection.ExecuteNonQuery(sql).Result);
        }

        /// <summary>
        ///     The identifier of this update plugin module.
        /// </summary>
        /// <value>The identifier.</value>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29023).ToString());

        /// <summary>
        ///     Returns when this database schema update was released to the public.
        /// </summary>
        /// <value>The release date time.</value>
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 3, 12);

        /// <summary>
        /// Explicit implementation of the interface property. Reading or setting Applied through
        /// IDatabaseUpdatePlugin reaches the same value the base class keeps, so code that marks
        /// the plugin through the interface and code that reads base.Applied see one state.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        /// <summary>
        /// Same pass-through as Applied, for the time the update was applied. The value lives in
        /// the base class, and this class adds no field of its own for it.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
