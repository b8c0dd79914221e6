/*
 * Brings a SQL Server schema to version 29017 by dropping four stored procedures and one table,
 * and by redefining a set of existing procedures with ALTER PROCEDURE. All of the SQL is fixed
 * text held in two readonly string arrays and one constant. ApplyUpdate joins them into one
 * ordered list: the procedure drops come first, the ALTER statements next and the table drop last.
 * It then sends each statement to DatabaseUtils.ExecuteNonQuery on the connection it is given, and
 * stops at the first one that reports false. Version number, description, ID and release time are
 * fixed values, while the applied flag and time live in the base class and are reached through
 * explicit interface members.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using static DBSchemaUpdater.Utils.Misc.GuidUtils;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    /// <summary>
    /// Plugin for schema version 29017. Its own fields are only constant SQL text, so instances
    /// differ only in the applied flag and time that DatabaseUpdatePluginBase holds and that the
    /// explicit IDatabaseUpdatePlugin members forward to.
    /// </summary>
    public class Update29017 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        /// <summary>
        /// Schema-qualified, bracketed procedure names. ApplyUpdate prefixes each with "DROP
        /// PROCEDURE " and runs them before any other statement. The text is pasted into SQL as it
        /// stands, so every entry must stay a valid bracketed identifier. No IF EXISTS guard is
        /// added, and SQL Server rejects DROP PROCEDURE on a name that does not exist, so all four
        /// procedures have to be present when this step runs.
        /// </summary>
        private readonly string[] _notUsedStoredProcedures = 
        {
            "[List].[DeleteListRecordVersionBySystem]",
            "[List].[GetListRecordVersionByID]",
            "[List].[SetListRecordVersionByID]",
            "[keyAccesses].[SetkeyAccessesCylindersRangeByIDSystem]"
        };

        private readonly string[] _alterProcedures = {
            @"
ALTER PROCEDURE [aaKeys].[GetAAKeysRangeByInstallation] 
    @AACompanyCode tinyInt = -1,
	@IDInstallation int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	IF (@IDInstallation = 0)
	BEGIN
		SELECT * FROM AAKeys WHERE (AACompanyCode = @AACompanyCode) AND (Deleted = 0) ORDER BY IDInstallation, KeyType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
		SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE AACompanyCode = @AACompanyCode AND Deleted = 0);
	END
	ELSE
	BEGIN
		SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation AND AACompanyCode = @AACompanyCode AND Deleted = 0) ORDER BY IDInstallation, KeyType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
		SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (AACompanyCode = @AACompanyCode) AND (Deleted = 0));
	END
END;",
            @"
ALTER PROCEDURE [bootloaders].[GetBootloadersRangeByType]
    @BootloaderType int = 0,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
    SELECT * FROM Bootloaders WHERE BootloaderType = @BootloaderType AND Deleted = 0 ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Bootloaders WHERE BootloaderType = @BootloaderType AND Deleted = 0);
END;",
            @"
ALTER PROCEDURE [bootloaders].[GetBootloadersSummaryByType]
@WallPDs int OUTPUT,
@MobilePDs int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	SET @WallPDs = (SELECT COUNT(1) FROM Bootloaders WHERE (BootloaderType = 1) AND (Deleted = 0))
	SET @MobilePDs = (SELECT COUNT(1) FROM Bootloaders WHERE (BootloaderType = 2) AND (Deleted = 0))
END;",
            @"
ALTER PROCEDURE [cKeys].[GetAllCKeysRangeBySystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDInstallation, IDSystem, CKeyType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));
END;",
            @"
ALTER PROCEDURE [cKeys].[GetCKeysRangeBySystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) ORDER BY IDInstallation, IDSystem, CKeyType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
END;",
            @"
ALTER PROCEDURE [cylinders].[GetAllCylindersRangeBySystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));
END;",
            @"
ALTER PROCEDURE [cylinders].[GetCylindersRangeBySystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
END;",
            @"
 ALTER PROCEDURE [downloaders].[GetDownloadersRange]
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;	
    SELECT * FROM Downloaders WHERE Deleted = 0 ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Downloaders WHERE Deleted = 0);
END;",
            @"
ALTER PROCEDURE [electronicKeys].[GetAllElectronicKeysRangeBySystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));
END;
",
            @"
ALTER PROCEDURE [electronicKeys].[GetElectronicKeysRangeByKeyGroup]
	@IDInstallation int = -1,
    @IDSystem int = -1,
    @IDKeyGroup int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDKeyGroup = @IDKeyGroup) And (Deleted = 0) ORDER BY IDInstallation, IDSystem, IDKeyGroup, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDKeyGroup = @IDKeyGroup) AND (Deleted = 0));
END;",
            @"
   ALTER PROCEDURE [electronicKeys].[GetElectronicKeysRangeBySystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
END;",
            @"
ALTER PROCEDURE [electronicProducts].[GetAllElectronicProductsByRange]
@RangeFrom int = 0,
@RangeTo int = 0,
@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM ElectronicProducts WHERE Deleted = 0 ORDER BY IDInstallation, ElectronicProductType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM ElectronicProducts WHERE Deleted = 0 );
END;",
            @"
ALTER PROCEDURE [electronicProducts].[GetElectronicProductsRangeByType]
@ElectronicProductType tinyInt = 0,
@RangeFrom int = 0,
@RangeTo int = 0,
@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM ElectronicProducts WHERE ElectronicProductType = @ElectronicProductType AND Deleted = 0 ORDER BY IDInstallation, ElectronicProductType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM ElectronicProducts WHERE ElectronicProductType = @ElectronicProductType AND Deleted = 0 );
END;",
            @"
ALTER PROCEDURE [electronicProducts].[GetElectronicProductsSummaryByType]
@ASIC2_AAKeys int OUTPUT,
@ASIC2_CKeys int OUTPUT,
@ASIC2_NormalKeys int OUTPUT,
@ASIC2_DynamicKeys int OUTPUT,
@ASIC2_NormalLocks int OUTPUT,
@WallPDs int OUTPUT,
@MobilePDs int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	SET @ASIC2_AAKeys = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 1) AND (Deleted = 0))
	SET @ASIC2_CKeys = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 3) AND (Deleted = 0))
	SET @ASIC2_NormalKeys = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 7) AND (Deleted = 0))
	SET @ASIC2_DynamicKeys = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 6) AND (Deleted = 0))
	SET @ASIC2_NormalLocks = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 4) AND (Deleted = 0))
    SET @WallPDs = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 8) AND (Deleted = 0))
    SET @MobilePDs = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 9) AND (Deleted = 0))
END;",
            @"
ALTER PROCEDURE [firmwares].[GetFirmwaresRangeByType]
@FirmwareType int = 0,
@RangeFrom int = 0,
@RangeTo int = 0,
@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM Firmwares WHERE FirmwareType = @FirmwareType AND Deleted = 0 ORDER BY IDInstallation, FirmwareType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Firmwares WHERE FirmwareType = @FirmwareType AND Deleted = 0 );
END;",
            @"
ALTER PROCEDURE [firmwares].[GetfirmwaresSummaryByType]
@ASIC2_SystemKeys int OUTPUT,
@ASIC2_Keys int OUTPUT,
@ASIC2_Cylinders int OUTPUT,
@WallPDs int OUTPUT,
@MobilePDs int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	SET @ASIC2_SystemKeys = (SELECT COUNT(1) FROM Firmwares WHERE (FirmwareType = 1) AND (Deleted = 0))
	SET @ASIC2_Keys = (SELECT COUNT(1) FROM Firmwares WHERE (FirmwareType = 2) AND (Deleted = 0))
	SET @ASIC2_Cylinders = (SELECT COUNT(1) FROM Firmwares WHERE (FirmwareType = 3) AND (Deleted = 0))
    SET @WallPDs = (SELECT COUNT(1) FROM Firmwares WHERE (FirmwareType = 4) AND (Deleted = 0))
    SET @MobilePDs = (SELECT COUNT(1) FROM Firmwares WHERE (FirmwareType = 5) AND (Deleted = 0))
END;",
            @"
ALTER PROCEDURE [installations].[GetInstallationsRange]
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
    SELECT * FROM Installations ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Installations);
END;",
            @"
ALTER PROCEDURE [keyAccesses].[AddkeyAccessesCylindersRangeByIDSystem]
	@IDInstallation int = 0,
	@IDSystem int = 0,
	@KeyType int = 0,
	@NewAccessesDynamic varBinary(max),
	@NewAccessesNormal varBinary(max),
	@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;

    if @KeyType =  1
		BEGIN
			UPDATE  KeyAccesses
			SET  Accesses = Accesses + @NewAccessesDynamic
			WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  and KeyType = @KeyType
		END

	if @KeyType =  2
		BEGIN
	UPDATE  KeyAccesses
	   SET  Accesses = Accesses + @NewAccessesDynamic
	 WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  and KeyType = @KeyType and
	         IDKey in (Select ID from KeyGroups where IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem and KeyGroupType = 2);
	
	UPDATE  KeyAccesses
	   SET  Accesses = Accesses + @NewAccessesNormal
	 WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  and KeyType = @KeyType and
	         IDKey in (Select ID from KeyGroups where IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem and KeyGroupType = 1);
		END

	if @KeyType =  3
		BEGIN
	UPDATE  KeyAccesses
	   SET  Accesses = Accesses + @NewAccessesDynamic
	 WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  and KeyType = @KeyType and
	         IDKey in (Select ID from ElectronicKeys where IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem and ElectronicKeyType = 2);
	
	UPDATE  KeyAccesses
	   SET  Accesses = Accesses + @NewAccessesNormal
	 WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  and KeyType = @KeyType and
	         IDKey in (Select ID from ElectronicKeys where IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem and ElectronicKeyType = 1);
		END
	SET @Total = @@ROWCOUNT;
END;",
            @"
ALTER  PROCEDURE [keyAccesses].[DeletekeyAccessesCylindersRangeByIDSystem]
	@IDInstallation int = 0,
	@IDSystem int = 0,
	@FromCylinder int = -1,
	@ToCylinder int = 0,
	@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE  KeyAccesses
	   SET  Accesses = SUBSTRING(Accesses, 1, @FromCylinder -1 ) + SUBSTRING(Accesses, @ToCylinder +1 , datalength(accesses))
	 WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem;
	SET @Total = @@ROWCOUNT;
END;",
            @"
ALTER PROCEDURE [keyAccesses].[GetAllKeyAccessesByRange]
    @IDInstallation int = -1,
	@IDSystem int = -1,
	@FromKey int = 0,
	@ToKey int = 0,
	@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDKey OFFSET @FromKey - 1 ROWS FETCH NEXT (@ToKey - @FromKey + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));
END;",
            @"
ALTER PROCEDURE [keyAccesses].[GetKeyAccessesCLIQGoRange]
    @IDInstallation int = -1,
	@IDSystem int = -1,
	@FromKey int = 0,
	@ToKey int = 0,
	@FromCylinder int = 0,
	@ToCylinder int = 0,
	@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	SELECT IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = 3)  ORDER BY IDKey OFFSET @FromKey - 1 ROWS FETCH NEXT (@ToKey - @FromKey + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = 3));
END;",
            @"
ALTER PROCEDURE [keyAccesses].[GetKeyAccessesCWMRangeByKeyType] 
    @IDInstallation int = -1,
	@IDSystem int = -1,
	@KeyType TinyInt = 0, 
	@NumRecords int = 0,
	@FirstID int = 0,
	@FromCylinder int = 0,
	@ToCylinder int = 0,
	@Down bit = 0,
	@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	if @Down = 1
		SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (IDKey >= @FirstID) ORDER BY IDKey ASC
	else 
		SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (IDKey <= @FirstID) ORDER BY IDKey DESC
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType));
END;",
            @"
ALTER PROCEDURE [keyAccesses].[GetKeyAccessesCWMRangeByKeyTypeAndParentID] 
    @IDInstallation int = -1,
	@IDSystem int = -1,
	@KeyType TinyInt = 0, 
	@ParentID int = 0,
	@NumRecords int = 0,
	@FirstID int = 0,
	@FromCylinder int = 0,
	@ToCylinder int = 0,
	@Down bit = 0,
	@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	if @Down = 1
	BEGIN
	 if @FirstID > 0
		SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (ParentID = @ParentID) AND (IDKey >= @FirstID) ORDER BY IDKey ASC
	  else
	    SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (ParentID = @ParentID) ORDER BY IDKey ASC
	end else begin
		if @FirstID > 0
			SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (ParentID = @ParentID) AND (IDKey <= @FirstID) ORDER BY IDKey DESC
		else
			SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (ParentID = @ParentID) ORDER BY IDKey DESC
	end
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (ParentID = @ParentID));
END;",
            @"
ALTER  PROCEDURE [keyAccesses].[UpdateAccessesCylindersByParentID]
	@IDInstallation int = 0,
	@IDSystem int = 0,
	@KeyType int = 0,
	@IDParent int = 0,
	@CylinderOffset int = 0,
	@NewAccessXML varchar(max),
	@Total int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;

	DECLARE @ListNewAccessesXML as xml;

	-- Create temp talbe to load the xml list
	DECLARE @NewAccessesTempTable TABLE (IDKey int, KeyType tinyint, NewAcces varbinary(max))
	SELECT @ListNewAccessesXML  = @NewAccessXML

	-- Load the xml systems list
	INSERT INTO @NewAccessesTempTable (IDKey, KeyType, NewAcces)
	SELECT  M.Item.query('./IDKey').value('.','int') IDKey,
			M.Item.query('./KeyType').value('.','tinyint') KeyType,
			M.Item.query('./Access').value('.','varbinary(max)') NewAcces
	  FROM @ListNewAccessesXML.nodes('/ArrayOfKeyAccessesSerializable /KeyAccessesSerializable') AS M(Item)
	
	Select * From @NewAccessesTempTable
    --RIGHT('00' + CONVERT(VARCHAR, MyNumber), 2)
	UPDATE  T1
	   SET  T1.Accesses = SUBSTRING(T1.Accesses, 1, @CylinderOffset -1 ) + (Select T2.NewAcces from @NewAccessesTempTable T2 where T1.IDKey = T2.IDKey and T1.KeyType = T2.KeyType) + SUBSTRING(T1.Accesses, @CylinderOffset +1 , datalength(T1.Accesses))
	   from KeyAccesses T1

	   INNER JOIN @NewAccessesTempTable T3
	   ON T1.IDKey = T3.IDKey and T1.KeyType = T3.KeyType
	   Where T1.IDInstallation = @IDInstallation and T1.IDSystem = @IDSystem and T1.ParentID = @IDParent and T1.KeyType = @KeyType
	
	SET @Total = @@ROWCOUNT;
END;",
            @"
ALTER PROCEDURE [keyAccesses].[UpdateKeyAccessesByID]
	@IDInstallation int = 0,
	@IDSystem int = 0,
    @KeyType TinyInt = 0,
    @IDKey int = 0,
    @Accesses varBinary(max),
    @Total int OUTPUT
AS
BEGIN
	SET NOCOUNT OFF;
	UPDATE KeyAccesses SET Accesses = @Accesses WHERE
        (@IDInstallation = IDInstallation AND IDSystem = @IDSystem AND KeyType = @KeyType AND IDKey = @IDKey);
    SET @Total = @@ROWCOUNT;
END;",
            @"
ALTER PROCEDURE [keyGroups].[GetAllKeyGroupsRangeBySystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT,
	@TotalElectronicKeys int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));
	SELECT @TotalElectronicKeys = (SELECT Count(*) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));
END;",
            @"
ALTER PROCEDURE [keyGroups].[GetKeyGroupsRangeBySystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT,
	@TotalElectronicKeys int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
	SELECT @TotalElectronicKeys = (SELECT Count(*) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0) AND (IDKeyGroup IN (SELECT ID FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0))));
END;",
            @"
ALTER PROCEDURE [remotePDs].[GetRemotePDsRangeByInstallationAndSystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
    @RemotePDType int = 0,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
END;
",
            @"
ALTER PROCEDURE [remotePDs].[GetRemotePDsRangeBySystem]
	@IDInstallation int = -1,
    @IDSystem int = -1,
    @RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
    DECLARE @tempTable0 TABLE (ID INT, ProgrammingInfo_Mode TINYINT, RemotePDType TINYINT)
	INSERT into @tempTable0	
	SELECT ID, ProgrammingInfo_Mode, RemotePDType  FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	
	SET NOCOUNT ON;
	DECLARE @tempTable TABLE (ID INT, RemotePDType INT)
	
	INSERT into @tempTable
    SELECT ID, 1 FROM @tempTable0 WHERE ((ProgrammingInfo_Mode <> 2) And (RemotePDType = 1));

	INSERT into @tempTable
    SELECT ID, 2 FROM @tempTable0 WHERE ((ProgrammingInfo_Mode <> 2) And (RemotePDType = 2));

	SELECT * FROM @tempTable order by ID, RemotePDType;

	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
END ;",
            @"
ALTER PROCEDURE [remotePDs].[GetRemotePDsRangeByType]
	@IDInstallation int = -1,
    @IDSystem int = -1,
    @RemotePDType int = 0,
	@RangeFrom int = 0,
	@RangeTo int = 0,
	@Total int OUTPUT
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT * FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) AND (RemotePDType = @RemotePDType) ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
	SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0) AND (RemotePDType = @RemotePDType));
END;",
            @"
ALTER PROCEDURE [remotePDs].[GetRemotePDsSummaryByType]
@IDInstallation int = 0,
@IDSystem int = 0,
@WallPDs int OUTPUT,
@MobilePDs int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
    SET @WallPDs = (SELECT COUNT(1) FROM RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (RemotePDType = 1) AND (Deleted = 0))
    SET @MobilePDs = (SELECT COUNT(1) FROM RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (RemotePDType = 2) AND (Deleted = 0))
END;",
            @"
ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation]
    @IDInstallation int = -1,
    @RangeFrom int = 0,
    @RangeTo int = 0,
    @Total int OUTPUT
    AS
BEGIN
SELECT [Systems].* , [Customers].StopProcessing
    into #filteredSystems
    FROM Systems LEFT OUTER JOIN Customers
    ON  Systems.IDCustomer = Customers.ID
    WHERE Deleted = 0
    AND RestoreInfo_Status <> 7
    AND (StopProcessing = 'FALSE' OR StopProcessing IS NULL)
    AND (@IDInstallation = 0 OR Systems.IDInstallation = @IDInstallation)

SELECT * FROM #filteredSystems ORDER BY ID DESC OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM #filteredSystems);
DROP TABLE #filteredSystems;
END",
            @"
ALTER PROCEDURE [users].[GetUsersRangeByInstallation]
    @IDInstallation int = -1,
    @RangeFrom int = 0,
    @RangeTo int = 0,
    @Total int OUTPUT
    AS
BEGIN
    SET NOCOUNT ON;
    SELECT * INTO #FilteredUsers FROM Users WHERE IDInstallation = @IDInstallation AND Deleted = 0 AND StopProcessing = 0;
    SELECT * FROM #FilteredUsers ORDER BY UserType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
    SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM #FilteredUsers);
    DROP TABLE #FilteredUsers
END;",
            @"
ALTER PROCEDURE [keyAccesses].[ChangeKeyAccessesCylinderTypeByID]
    @IDInstallation int = 0,
    @IDSystem int = 0,
    @CylinderOffset int = 0,
    @Single bit = 1,
    @Total int OUTPUT
AS
BEGIN
    SET NOCOUNT OFF;
    
    -- if cylinder is set to single -> type of access  XY  is set to  0X
    -- if cylinder is set to double -> type of access  0X  is set to  XX

    UPDATE  KeyAccesses
       SET  Accesses =
            CASE @Single
                WHEN 1
                    THEN
                        SUBSTRING(Accesses, 1, @CylinderOffset -1 ) + 
                        CONVERT ( VARBINARY(max), ('0x0' + SUBSTRING(CONVERT(VARCHAR(4), SUBSTRING(Accesses, @CylinderOffset, 1) ,1 ), 3,1) ) ,1 ) + 
                          SUBSTRING(Accesses, @CylinderOffset +1, DATALENGTH(accesses) )
                ELSE 
                        SUBSTRING(Accesses, 1, @CylinderOffset -1 ) +
                        CONVERT(VARBINARY(max),     ('0x' +     SUBSTRING(    CONVERT(VARCHAR(4),    SUBSTRING(Accesses, @CylinderOffset, 1) ,1)      ,4 ,1)       + 
                                                                SUBSTRING(    CONVERT(VARCHAR(4),    SUBSTRING(Accesses, @CylinderOffset, 1) ,1)      ,4 ,1)   )     , 1)  +
                          SUBSTRING(Accesses, @CylinderOffset +1, DATALENGTH(accesses) )


        END
     WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  ;
    
    SET @total = @@ROWCOUNT
END;"
        };
        /// <summary>
        /// This is the last statement in the list, so it runs only after every procedure drop and
        /// ALTER has returned true. An earlier false leaves the table in place. No IF EXISTS guard
        /// is used, so the table must exist when the statement is reached.
        /// </summary>
        private const string DropTable = "DROP TABLE [ListRecordVersion]";

        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone shares the same SQL arrays, which
        /// nothing in this class writes to. It also copies every field, including those declared in
        /// the base class, as they stand at the moment of the call, so a clone taken after Applied
        /// is set starts out applied.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        /// <summary>
        /// This value agrees with the number in the class name and with the 29001 to 30000 range in
        /// the namespace.
        /// </summary>
        public override int SchemaVersion => 29017;

        /// <summary>
        /// Plain text returned alongside the version. It takes no part in the SQL that ApplyUpdate
        /// sends.
        /// </summary>
        public override string Description => "Remove dead code ListRecordVersion table and connected procedures";

        /// <summary>
        /// Takes the connection as object and passes it untouched to DatabaseUtils.ExecuteNonQuery,
        /// so the types it accepts are whatever that helper handles. It returns true only if every
        /// statement reports true. This method opens nothing of its own to roll back, so a false
        /// return can leave some procedures dropped or altered while the table and later procedures
        /// are still in their old state.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            // Builds one DROP statement per name. For example, "[List].[GetListRecordVersionByID]"
            // becomes "DROP PROCEDURE [List].[GetListRecordVersionByID]". ToList yields a mutable
            // list, so the ALTER text and the table drop can be appended after the drops in a
            // fixed order.
            var sqls = _notUsedStoredProcedures.Select(x => "DROP PROCEDURE " + x).ToList();
            // The ALTER statements keep their array order and follow the drops. Each string goes
            // out as its own command, which ALTER PROCEDURE needs because it must be the first
            // statement in its batch.
            sqls.AddRange(_alterProcedures);
            // The table drop is appended last, so it is reached only once every procedure drop and
            // redefinition has succeeded.
            sqls.Add(DropTable);
            // Enumerable.All walks the list lazily and stops at the first false, so statements
            // after a failed one are never sent. The bool for each statement is read from the
            // Result of its call before All moves on, so the server receives the statements
            // strictly in list order. An empty list would make All return true, but this list
            // always holds at least the table drop.
            return sqls.All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
        }

        /// <summary>
        /// Built once per instance by the property initializer. It passes DnsNamespace and the
        /// fully qualified type name to GuidUtils.Create, so renaming the class or moving its
        /// namespace changes what Create receives.
        /// </summary>
        public override Guid ID { get; } = Create(DnsNamespace, typeof(Update29017).ToString());

        /// <summary>
        /// Fixed release timestamp set by the initializer. The year-month-day constructor gives a
        /// time of midnight and DateTimeKind.Unspecified.
        /// </summary>
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 2, 19);

        /// <summary>
        /// An explicit interface implementation, so code holding an IDatabaseUpdatePlugin reads and
        /// writes the base class Applied through this property, and both views see one value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            // Returns whatever the base class currently holds; no state is kept here.
            get => base.Applied;
            // Writes straight through to the base property with no check, so setting it to false
            // marks the step as not applied again.
            set => base.Applied = value;
        }

        /// <summary>
        /// Forwards the interface property to the base property in the same way, so callers using
        /// either view read the same time of application.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            // Returns the base value unchanged.
            get => base.AppliedDateTime;
            // Stores the given value in the base class as it is; nothing here checks it against
            // ReleaseDateTime or against Applied.
            set => base.AppliedDateTime = value;
        }
    }
}
