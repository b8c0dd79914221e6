/*
 * Moves the CustomerNumber value from each customer onto the systems that reference it, then
 * rewrites the stored procedures that used the old column. ApplyUpdate runs the SQL constants in
 * one fixed sequence through DatabaseUtils.ExecuteNonQuery: first the Systems column is added,
 * then values are copied across the IDCustomer link, then the Customers column is dropped, and
 * finally nine procedures are altered to match the new layout. Customer procedures lose every
 * mention of CustomerNumber, while CreateSystem, SetSystemField, GetSystemField and
 * SearchCustomers gain it on the Systems side. The only per-instance state is the ID, the
 * ReleaseDateTime and the applied flags held by the base class.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
	/// <summary>
	/// Apart from two auto-property initialisers, each instance holds only constant SQL text. The
	/// applied state is stored in the base class and reached through the explicit interface members
	/// at the end.
	/// </summary>
	public class Update29014 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// The column is nullable, so the ALTER succeeds on a table that already has rows. Systems
		/// without a customer keep NULL.
		/// </summary>
		private const string AddColumnToSystems =
			@"
ALTER TABLE Systems ADD CustomerNumber nvarchar(255) NULL
";
		/// <summary>
		/// The LEFT JOIN means a system with no matching customer still gets updated, and its
		/// CustomerNumber is set to NULL. When several systems share a customer, each one receives
		/// that customer's number.
		/// </summary>
		private const string CopyData =
			@"
UPDATE sys
SET sys.CustomerNumber = Customers.CustomerNumber
FROM Systems sys LEFT JOIN Customers ON IDCustomer = Customers.ID
";
		/// <summary>
		/// This drop must run after CopyData, otherwise the source values are lost before they are
		/// copied.
		/// </summary>
		private const string DropColumnFromCustomers =
			@"
ALTER TABLE Customers DROP COLUMN CustomerNumber
";
		/// <summary>
		/// Field 12, formerly the customer number, is no longer handled and now falls through to
		/// NULL. Codes 1 to 11 must keep matching those in SetCustomerField.
		/// </summary>
		private const string UpdateGetCustomerField = @"
ALTER PROCEDURE [customers].[GetCustomerField]
    @ID int,
    @IDField int
AS
BEGIN
    SET NOCOUNT ON;
    SELECT
        CASE @IDField
            WHEN 1 THEN DisplayName
            WHEN 2 THEN MobilePhone
            WHEN 3 THEN Email
            WHEN 4 THEN Address1
            WHEN 5 THEN Address2
            WHEN 6 THEN City
            WHEN 7 THEN Country
            WHEN 8 THEN State
            WHEN 9 THEN ZipCode
            WHEN 10 THEN Convert(varchar(1), PrivateEndUser)
            WHEN 11 THEN PrefixPhone
                    ELSE NULL
    END, RecordVersion FROM dbo.Customers WHERE ID = @ID
END;
";
		/// <summary>
		/// CustomerNumber is gone from the column list, which the dropped column requires. New
		/// customers start with RecordVersion 1, and DCS_ID and IDInstallation start at 0.
		/// </summary>
		private const string UpdateCreateCustomer = @"
ALTER PROCEDURE [customers].[CreateCustomer]
    @ID int,
    @CustomerID nvarchar(36),
    @DisplayName nvarchar(255),
    @Email nvarchar(100),
    @MobilePhone varchar(16),
    @PrivateEndUser tinyint,
    @Address1 nchar(50) = null,
    @Address2 nchar(50) = null,
    @City nchar(50) = null,
    @ZipCode char(50) = null,
    @State nchar(50) = null,
    @Country nchar(50) = null,
    @PrefixPhone varchar(10) = null
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Customers
        (ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, IDInstallation, PrefixPhone, RecordVersion)
    VALUES
        (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, 0, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, 0, @PrefixPhone, 1)
END;
";
		private const string UpdateUpdateCustomerById = @"
ALTER PROCEDURE [customers].[UpdateCustomerByID]
    @ID int,
    @DisplayName nvarchar(255),
    @Email nvarchar(100),
    @MobilePhone varchar(16),
    @PrivateEndUser tinyint,
    @Address1 nchar(50) = null,
    @Address2 nchar(50) = null,
    @City nchar(50) = null,
    @ZipCode char(50) = null,
    @State nchar(50) = null,
    @Country nchar(50) = null,
    @PrefixPhone varchar(10) = null,
    @NewRecordVersion int OUTPUT
AS
BEGIN
    SET NOCOUNT OFF;

    DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE dbo.Customers SET
        DisplayName = @DisplayName,
        Email = @Email,
        MobilePhone = @MobilePhone,
        PrivateEndUser = @PrivateEndUser,
        Address1 = @Address1,
        Address2 = @Address2,
        City = @City,
        ZipCode = @ZipCode,
        State = @State,
        Country = @Country,
        PrefixPhone = @PrefixPhone,
        RecordVersion = RecordVersion + 1
            OUTPUT INSERTED.RecordVersion INTO @TempTable
        WHERE
            ID = @ID

    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
END;
";
		private const string UpdateSetCustomerField = @"
ALTER PROCEDURE [customers].[SetCustomerField] 
    @ID int,
    @IDField int,
    @FieldValue nvarchar(MAX),
    @NewRecordVersion int OUTPUT
AS
BEGIN
    SET NOCOUNT OFF;

    DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Customers SET
            DisplayName = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE DisplayName END),
            MobilePhone = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE MobilePhone END),
            Email = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Email END),
            Address1 = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Address1 END),
            Address2 = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Address2 END),
            City = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE City END),
            Country = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE Country END),
            State = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE State END),
            ZipCode = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE ZipCode END),
            PrivateEndUser = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE PrivateEndUser END),
            PrefixPhone = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE PrefixPhone END),
            RecordVersion = RecordVersion + 1
        OUTPUT INSERTED.RecordVersion INTO @TempTable
        WHERE ID = @ID

    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
END;
";

		private const string UpdateRestoreCustomerFromBackup = @"
ALTER PROCEDURE [customers].[RestoreCustomerFromBackup]
    @ID int,
    @CustomerID nvarchar(36),
    @DisplayName nvarchar(255),
    @Email nvarchar(100) = null,
    @MobilePhone varchar(16) = null,
    @PrivateEndUser tinyint,
    @Address1 nchar(50) = null,
    @Address2 nchar(50) = null,
    @City nchar(50) = null,
    @ZipCode char(50) = null,
    @State nchar(50) = null,
    @Country nchar(50) = null,
    @PrefixPhone varchar(10) = null,
    @DCS_ID int,
    @IDInstallation int,
    @RecordVersion int,
    @Guid uniqueidentifier = null,
    @StopProcessing bit
AS
BEGIN
    SET NOCOUNT OFF;

    DECLARE @MyGUID uniqueidentifier
    SET @MyGUID = newid()
    IF (@GUID IS NULL)
        SET @GUID =  @MyGUID

    INSERT INTO Customers
        (ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, IDInstallation, PrefixPhone, RecordVersion, Guid, StopProcessing)
    VALUES
        (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @DCS_ID, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, @IDInstallation, @PrefixPhone, @RecordVersion,@Guid, @StopProcessing)
END;
";
		private const string UpdateSearchCustomers = @"
ALTER PROCEDURE [customers].[SearchCustomers]
                @Filter nvarchar(MAX) = null,
                @StopProcessing bit = null
AS
BEGIN
    SET NOCOUNT ON;
    SELECT [Customers].[ID] as ID,
        [Customers].[DisplayName] as DisplayName,
        [Customers].[Email] as Email,
        [Systems].[CustomerNumber] as CustomerNumber,
        [Systems].[SystemNo] as CYMENEX
        FROM [Systems] INNER JOIN [Customers] ON [Customers].[ID] = [Systems].[IDCustomer]
        WHERE ((@StopProcessing IS NOT NULL AND [Customers].[StopProcessing] = @StopProcessing)
            OR @StopProcessing IS NULL)
                AND
            ([Customers].[DisplayName] LIKE @Filter 
            OR [Customers].[Email] LIKE @Filter
            OR [Systems].[CustomerNumber] LIKE @Filter)
END;
";

		private const string UpdateCreateSystem = @"
ALTER PROCEDURE [systems].[CreateSystem]
    @IdInstallation int = 0,
    @ID int = 0,
    @SystemNo char(15) = null,
    @Project nchar(100) = null,
    @SystemType tinyint = null,
    @Image varbinary(max) = null,
    @Address1 nchar(50) = null,
    @Address2 nchar(50) = null,
    @City nchar(50) = null,
    @ZipCode char(50) = null,
    @State nchar(50) = null,
    @Country nchar(50) = null,
    @Notes Text= null,
    @CreationProgramType tinyint = 1,
    @CreationUsername nvarchar(50) = null,
    @CreationDateTime smalldatetime = null,
    @BrandingCode int = 0,
    @IDCustomer int = 0,
    @MaxNumberOfCylinders int = 50,
    @SystemTimeZone varchar(100) = null,
    @IDInstallationInControl int = 0,
    @IDInstallationCreated int = 0,
    @LicenseSettings_Mode tinyint = null,
    @LicenseSettings_Years tinyint = null,
    @CustomerNumber varchar(255) = null
AS
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO dbo.Systems
            (IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, Notes, PrivateNotes, CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation, IDInstallationInControl, Deleted, IDInstallationCreated, LicenseSettings_Mode, LicenseSettings_Years, CustomerNumber)
    VALUES
            (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, '', @CreationProgramType, @CreationUsername, @CreationDateTime, 0, 0, null, 1, '', null, 0, 1, '', null, 15,
        '', null, 0, @BrandingCode, @IDCustomer, '', '', '', 0, @MaxNumberOfCylinders, @SystemTimeZone, 1, 1, 0, @IDInstallationInControl, 0, @IDInstallationCreated, @LicenseSettings_Mode, @LicenseSettings_Years, @CustomerNumber)
END;
";
		/// <summary>
		/// Code 14 writes CustomerNumber. The codes must match those in GetSystemField, where 14 is
		/// also CustomerNumber. The row is identified by both IDInstallation and ID.
		/// </summary>
		private const string UpdateSetSystemField = @"
ALTER PROCEDURE [systems].[SetSystemField] 
    @IDInstallation int,
    @IDSystem int,
    @IDField int,
    @FieldValue nvarchar(MAX),
    @NewRecordVersion int OUTPUT
AS
BEGIN
    SET NOCOUNT OFF;

    DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Systems SET 
            Project = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Project END),
            Address1 = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Address1 END),
            Address2 = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Address2 END),
            City = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE City END),
            Country = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Country END),
            State = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE State END),
            ZipCode = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE ZipCode END),
            BrandingCode = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE BrandingCode END),
            MaxNumberOfCLIQGoCylinders = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE MaxNumberOfCLIQGoCylinders END),
            Notes = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE Notes END),
            SystemTimeZone = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE SystemTimeZone END),
            LicenseSettings_Mode = (CASE WHEN @IDField = 12 THEN @FieldValue ELSE LicenseSettings_Mode END),
            LicenseSettings_Years = (CASE WHEN @IDField = 13 THEN @FieldValue ELSE LicenseSettings_Years END),
            CustomerNumber = (CASE WHEN @IDField = 14 THEN @FieldValue ELSE CustomerNumber END),
            RecordVersion = RecordVersion + 1 
        OUTPUT INSERTED.RecordVersion INTO @TempTable
        WHERE IDInstallation = @IDInstallation AND ID = @IDSystem

    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
END;
";

		/// <summary>
		/// Codes 12 and 13 are not read here and return NULL, even though SetSystemField writes
		/// them. Code 14 returns CustomerNumber.
		/// </summary>
		private const string UpdateGetSystemField = @"
ALTER PROCEDURE [systems].[GetSystemField]
    @IDInstallation int,
    @IDSystem int,
    @IDField int
AS
BEGIN
    SET NOCOUNT ON;
    SELECT
        CASE @IDField
            WHEN 1 THEN RTRIM(Project)
            WHEN 2 THEN Address1
            WHEN 3 THEN Address2
            WHEN 4 THEN City
            WHEN 5 THEN Country
            WHEN 6 THEN State
            WHEN 7 THEN ZipCode
            WHEN 8 THEN CONVERT(Varchar(15),BrandingCode)
            WHEN 9 THEN CONVERT(Varchar(15),MaxNumberOfCLIQGoCylinders)
            WHEN 10 THEN Notes
            WHEN 11 THEN SystemTimeZone
            WHEN 14 THEN CustomerNumber
                    ELSE NULL
    END, RecordVersion FROM dbo.Systems WHERE IDInstallation = @IDInstallation AND ID = @IDSystem
END ;
";
		/// <summary>
		/// MemberwiseClone copies the backing fields of ID and ReleaseDateTime as they are, so a
		/// clone reports the same ID as the instance it was taken from.
		/// </summary>
		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}
		/// <summary>
		/// The number matches the class name, and each plugin's SchemaVersion is the number it
		/// declares as its own.
		/// </summary>
		public override int SchemaVersion => 29014;

		public override string Description => "Move CustomerNumber from Customers to Systems";

		/// <summary>
		/// The result is true only when all twelve statements report success. Each Result is read
		/// before the next statement starts, so the statements run one after another rather than
		/// overlapping. UpdateCreateCustomer runs before UpdateGetCustomerField here, which differs
		/// from the order in which the constants are declared. The dependency order only matters
		/// for the first three statements.
		/// </summary>
		public override bool ApplyUpdate(object connection)
		{
			// The order is fixed: add the column, copy the data, drop the old column, then alter
			// the procedures, which reference the new column layout. Execution stops at the first
			// statement that fails, with no rollback.
			return new[] { AddColumnToSystems, CopyData, DropColumnFromCustomers, UpdateCreateCustomer, UpdateGetCustomerField, UpdateUpdateCustomerById, UpdateSetCustomerField, UpdateRestoreCustomerFromBackup, UpdateSearchCustomers, UpdateCreateSystem, UpdateSetSystemField, UpdateGetSystemField}.All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
		}

		/// <summary>
		/// typeof(...).ToString() yields the namespace-qualified name, so moving the class to
		/// another namespace changes the ID just as renaming it does.
		/// </summary>
		public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29014).ToString());

        /// <summary>
        /// The value has no time component, so it is midnight of its day. It is fixed per instance
        /// when the object is constructed.
        /// </summary>
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019,2,7);

		#region Explicit Interface Implements
		/// <summary>
		/// Both accessors forward to the base class property, so a flag set through the interface
		/// and one read through the base class are the same stored value.
		/// </summary>
		bool IDatabaseUpdatePlugin.Applied
		{
			get { return Applied; }
			set { Applied = value; }
		}

		/// <summary>
		/// Like Applied, this forwards to the base class, so both views of the plugin see a single
		/// timestamp.
		/// </summary>
		DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
			get { return AppliedDateTime; }
			set { AppliedDateTime = value; }
		}
		#endregion
	}
}
