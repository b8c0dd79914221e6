/*
 * Installs a new body for the systems.CreateSystem stored procedure so that it takes two
 * license-setting parameters and writes them into dbo.Systems with the other columns. The
 * properties give this step its ID, schema version 25057, description and release time.
 * ApplyUpdate checks the connection, sends the ALTER PROCEDURE text, blocks until it finishes and
 * turns every outcome into true or false.
 */
using System;
using System.Windows;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25057: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region member variables

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        /// <summary>
        /// Computed on first read by GuidUtils.Create from the DNS namespace and
        /// GetType().ToString(), the namespace-qualified class name, then cached in _Guid. Renaming
        /// or moving the class changes that input.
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
                return @"Alter systems.CreateSystem to add LicenseSettings_Mode and LicenseSettings_years";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 25057;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the cache as empty, so the fixed release time is built
                // once and then reused.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 10);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// MemberwiseClone copies both cached fields into the new object. The as cast cannot give
        /// null, because the copy has this same type and this type implements the interface.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return MemberwiseClone() as IDatabaseUpdatePlugin;
        }


        #endregion

        #region Public Methods



        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unusable connection ends the step with false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The INSERT pairs 47 columns with 47 values by position, so a new column needs a
                // value at the matching place. For example, @MaxNumberOfCylinders (default 50)
                // lands in MaxNumberOfCLIQGoCylinders. Both new tinyint parameters default to
                // NULL, so callers that omit them pass NULL. ALTER needs the procedure to exist
                // already.
                const string QUERY = @"ALTER PROCEDURE [systems].[CreateSystem]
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
                var task = DatabaseUtils.ExecuteNonQuery(connection, QUERY);
                // Wait blocks the calling thread until the command completes. A fault inside the
                // task is thrown here and caught below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception from the readiness check, the command or the wait becomes false,
                // so the caller learns only that the step failed.
                return false;
            }
        }
        #endregion
    }
}
