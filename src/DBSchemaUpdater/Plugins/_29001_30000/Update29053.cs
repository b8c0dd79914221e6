/*
 * Removes the license settings from the database schema as one numbered update step. ApplyUpdate
 * runs a fixed list of SQL statements on the connection it is given. First it drops two procedures
 * and the license-setting columns of the Installations, Configuration and Systems tables. Then it
 * redefines five procedures so that none of them refers to those columns any more. The class
 * constants hold the raw SQL and the shared table and column names, and the remaining members
 * identify the update and hold its applied state.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    /// <summary>
    /// Applied and AppliedDateTime are implemented explicitly for the interface; every other member
    /// overrides or inherits from DatabaseUpdatePluginBase.
    /// </summary>
    public class Update29053 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// These two procedures are dropped outright rather than altered.
        /// </summary>
        private const string DropGetDefaultLicenseSettings = "DROP PROCEDURE [configuration].[GetDefaultLicenseSettings]";
        private const string DropSetDefaultLicenseSettings = "DROP PROCEDURE [configuration].[SetDefaultLicenseSettings]";
        /// <summary>
        /// Upsert by ID: inserts a new installation when the ID is absent, otherwise overwrites
        /// every listed column, including setting nulls when parameters are left at default.
        /// </summary>
        private const string AlterSetInstallationById = @"ALTER PROCEDURE [adminTool].[SetInstallationByID]
	@ID int = 0,
	@Name nvarchar(100) = null,
	@Notes nvarchar(MAX) = null,
	@InstallationType tinyint = 0,
    @AACompanyCode tinyint = 0,
    @IsMaster bit = 0,
    @IDReseller int = 0,
    @Active bit = 0
AS
BEGIN
	SET NOCOUNT OFF;
	IF NOT EXISTS (SELECT [ID] FROM dbo.Installations WHERE [ID] = @ID)
		BEGIN			
			INSERT INTO dbo.Installations(ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller, Active) 
			VALUES (@ID, @Name, @Notes, @InstallationType, @AACompanyCode, @IsMaster, @IDReseller, @Active)										
		END
	ELSE
		BEGIN
			UPDATE dbo.Installations SET
			ID = @ID,
			Name = @Name,
			Notes = @Notes,
			InstallationType = @InstallationType,
            AACompanyCode = @AACompanyCode,
            IsMaster = @IsMaster,
            IDReseller = @IDReseller,
            Active = @Active
			WHERE ID = @ID
		END
END";
        /// <summary>
        /// Both bootloader ids start at 0 for a new configuration row.
        /// </summary>
        private const string AlterCreateConfiguration = @"ALTER PROCEDURE [configuration].[CreateConfiguration] 	
    @AACompanyCode tinyint
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [Configuration] (AACompanyCode, CLIQPreparationWallPDBootloaderID, CLIQPreparationMobilePDBootloaderID) VALUES (@AACompanyCode, 0, 0);
END";
        /// <summary>
        /// Field ids map 1 Name, 2 Notes, 3 Active; any other id returns NULL next to the
        /// RecordVersion.
        /// </summary>
        private const string AlterGetInstallationField = @"ALTER PROCEDURE [installations].[GetInstallationField] 
	@IDInstallation int,
    @IDField int 
AS
BEGIN
	SET NOCOUNT ON;
	SELECT 
		CASE @IDField
			WHEN 1 THEN Name
			WHEN 2 THEN Notes
			WHEN 3 THEN Convert(varchar(1), Active)
			ELSE NULL
	END , RecordVersion FROM dbo.Installations WHERE ID = @IDInstallation
END";
        private const string AlterSetInstallationField = @"ALTER PROCEDURE [installations].[SetInstallationField] 
	@IDInstallation int,
    @IDField int,
    @FieldValue nvarchar(MAX),
	@NewRecordVersion int OUTPUT
AS
BEGIN
	SET NOCOUNT OFF;

	DECLARE @TempTable TABLE (RecordVersion int)	

	UPDATE Installations SET 
			Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),
			Notes = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Notes END),
			Active = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Active END),
            RecordVersion = RecordVersion + 1 
		OUTPUT INSERTED.RecordVersion INTO @TempTable
		WHERE ID = @IDInstallation 

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
	
END";
        /// <summary>
        /// Only field ids 1 to 11 and 14 change a column; other ids still bump RecordVersion. The
        /// value is text and is converted implicitly to each column's type, so an unconvertible
        /// value makes the update fail.
        /// </summary>
        private const string AlterSetSystemField = @"ALTER PROCEDURE [systems].[SetSystemField] 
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
            CustomerNumber = (CASE WHEN @IDField = 14 THEN @FieldValue ELSE CustomerNumber END),
            RecordVersion = RecordVersion + 1 
        OUTPUT INSERTED.RecordVersion INTO @TempTable
        WHERE IDInstallation = @IDInstallation AND ID = @IDSystem

    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
END";

        /// <summary>
        /// Each table and column name below is used twice, once for DropConstraint and once for
        /// DropColumns, so the two calls always name the same columns.
        /// </summary>
        private const string InstallationsTable = "Installations";
        private const string ConfigurationTable = "Configuration";
        private const string SystemsTable = "Systems";
        /// <summary>
        /// Installations and Systems share these two column names, while Configuration uses the
        /// Default-prefixed pair.
        /// </summary>
        private const string LicenseSettingsModeColumn = "LicenseSettings_Mode";
        private const string LicenseSettingsYearsColumn = "LicenseSettings_Years";
        private const string DefaultLicenseSettingsModeColumn = "DefaultLicenseSettings_Mode";
        private const string DefaultLicenseSettingsYearsColumn = "DefaultLicenseSettings_Years";

        /// <summary>
        /// MemberwiseClone copies this object's instance fields and those of its base shallowly.
        /// The SQL text is held in constants, so it is not part of the copy.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Matches the number in the class name, within the 29001 to 30000 range of its namespace.
        /// </summary>
        public override int SchemaVersion => 29053;

        public override string Description => "Removal of license settings";

        /// <summary>
        /// Each default-value constraint has to be dropped before its column, since SQL Server
        /// refuses to drop a column still bound to a default. Procedures that read or wrote the
        /// removed columns are then redefined without them, so that they still compile against the
        /// changed tables. Statements run in this order and stop at the first failure.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            // The local function captures connection, so every statement in the list runs on the
            // same connection object that the caller passed in.
            bool Execute(string sql) => DatabaseUtils.ExecuteNonQuery(connection, sql).Result;
            // The ALTERs come last because each one rewrites a procedure body that used the
            // columns dropped above.
            var queries = new[]
            {
                DropGetDefaultLicenseSettings,
                DropSetDefaultLicenseSettings,
                InstallationsTable.DropConstraint(LicenseSettingsModeColumn),
                InstallationsTable.DropConstraint(LicenseSettingsYearsColumn),
                InstallationsTable.DropColumns(LicenseSettingsModeColumn, LicenseSettingsYearsColumn),
                ConfigurationTable.DropConstraint(DefaultLicenseSettingsModeColumn),
                ConfigurationTable.DropConstraint(DefaultLicenseSettingsYearsColumn),
                ConfigurationTable.DropColumns(DefaultLicenseSettingsModeColumn, DefaultLicenseSettingsYearsColumn),
                SystemsTable.DropConstraint(LicenseSettingsModeColumn),
                SystemsTable.DropConstraint(LicenseSettingsYearsColumn),
                SystemsTable.DropColumns(LicenseSettingsModeColumn, LicenseSettingsYearsColumn),
                AlterSetInstallationById,
                AlterCreateConfiguration,
                AlterSetInstallationField,
                AlterSetSystemField,
                AlterGetInstallationField,
            };

            // All returns false at the first statement that reports failure, and the statements
            // after it never run. True means all sixteen statements reported success.
            return queries.All(Execute);
        }

        /// <summary>
        /// The ID is computed from the class's full type name through GuidUtils.Create with the DNS
        /// namespace, not generated at random. Renaming the class or moving it to another namespace
        /// therefore changes the ID.
        /// </summary>
        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29053).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 4, 10);

        /// <summary>
        /// Both accessors forward to the base property, so callers using the interface and callers
        /// using the base class see the same value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        /// <summary>
        /// Same forwarding as Applied: reads and writes through the interface act on the base
        /// class's AppliedDateTime.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }

    }
}
