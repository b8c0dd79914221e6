/*
 * Removes the ExternalId column from dbo.Systems and rewrites systems.CreateSystem so that it no
 * longer inserts into that column, as schema version 29011. ApplyUpdate runs three SQL statements
 * against the connection it is given, in a fixed order: drop the unique index, drop the column,
 * then alter the procedure. Version, description, identity and release date come from overrides of
 * the shared plugin base. The Applied flags are reached through the interface and forwarded to the
 * base.
 */
using System;
using System.Linq;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
	public class Update29011 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// SQL Server will not drop a column that an index still uses, so this statement has to run
		/// before AlterTable.
		/// </summary>
		private const string DropIndex = "DROP INDEX [dbo].[Systems].[UQ_ExternalId]";

		private const string AlterTable = "ALTER TABLE [dbo].[Systems] DROP COLUMN [ExternalId]";

		/// <summary>
		/// Inserts one Systems row. Columns without a matching parameter get fixed values in
		/// VALUES, for example '' for PrivateNotes and 0 for InUse. The column list and the VALUES
		/// list pair up by position, so adding or removing a column means editing both at the same
		/// spot.
		/// </summary>
		private const string AlterProcedure = @"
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
    @LicenseSettings_Years tinyint = null
AS
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO dbo.Systems
            (IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, Notes, PrivateNotes, CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation, IDInstallationInControl, Deleted, IDInstallationCreated, LicenseSettings_Mode, LicenseSettings_Years)
    VALUES
            (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, '', @CreationProgramType, @CreationUsername, @CreationDateTime, 0, 0, null, 1, '', null, 0, 1, '', null, 15,
        '', null, 0, @BrandingCode, @IDCustomer, '', '', '', 0, @MaxNumberOfCylinders, @SystemTimeZone, 1, 1, 0, @IDInstallationInControl, 0, @IDInstallationCreated, @LicenseSettings_Mode, @LicenseSettings_Years)
END;";
		/// <summary>
		/// MemberwiseClone returns a new instance with each field copied one for one. Objects those
		/// fields refer to are shared with the original, not duplicated.
		/// </summary>
		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}
		public override int SchemaVersion => 29011;

		public override string Description => "Remove ExternalId from Systems table and from Create Systems Procedure";

		public override bool ApplyUpdate(object connection)
		{
			// Enumerable.All stops at the first statement whose result is false. A failed index
			// drop therefore leaves the column and procedure untouched, and the method returns
			// false. .Result blocks until each call finishes, so the statements run strictly one
			// after another.
			return new[] { DropIndex, AlterTable, AlterProcedure }.All(c => DatabaseUtils.ExecuteNonQuery(connection, c).Result);
		}

		/// <summary>
		/// Computed from a namespace constant and this class's full type name. Renaming the class
		/// or moving it to another namespace changes that input.
		/// </summary>
		public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29011).ToString());

		public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 10, 9);

		#region Explicit Interface Implements
		/// <summary>
		/// Explicit implementation that forwards reads and writes to the base class's Applied
		/// member, so the interface and the class see one shared value.
		/// </summary>
		bool IDatabaseUpdatePlugin.Applied
		{
			get { return Applied; }
			set { Applied = value; }
		}

		DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
			get { return AppliedDateTime; }
			set { AppliedDateTime = value; }
		}
		#endregion
	}
}
