/*
 * Alters the [systems].[CreateSystem] stored procedure so that it takes a trailing
 * @InUseByInstallation parameter and writes it into the InUseByInstallation column of dbo.Systems
 * on insert. The plugin exposes a cached ID, a description, schema version 10007 and a release
 * date. ApplyUpdate checks the connection, runs the ALTER statement synchronously and reports
 * success as a bool. Exceptions, including those raised by waiting on the task, end as false
 * instead of propagating.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10007 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID; Guid.Empty marks it as not yet built.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Built on first read from the runtime type's full name under
                // GuidUtils.DnsNamespace, then reused; a subclass would feed in its own name,
                // because GetType() returns the actual type.
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override String Description => "Edit Stored Procedure [systems].[CreateSystem] to pass the InUseByInstallation field ";

        public override int SchemaVersion => 10007;

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get { 
                // DateTime.MinValue is the unset sentinel, so the fixed date is created on first
                // read and cached.
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2015, 5, 6);
                }
                return _ReleaseDateTime;
            }
                
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone keeps any ID or release date
            // already cached.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before any SQL runs when DatabaseUtils reports that the
                // connection, passed through as a plain object, is not ready.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER PROCEDURE needs the procedure to exist and replaces its whole parameter
                // list and body, so every earlier parameter is repeated here. The new
                // @InUseByInstallation defaults to NULL, so callers that omit it insert NULL into
                // the column. INSERT pairs columns with VALUES by position, so a new column must
                // take the same slot in both lists, as InUseByInstallation does at the end.
                String SQLCommand =
                    @"ALTER PROCEDURE [systems].[CreateSystem]
    @IdInstallation int = 0,
   @ID int = 0,
   @SystemNo char(15) = null,
   @Project char(100) = null,
   @SystemType tinyint = null,
   @Image varbinary(max) = null,
   @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null,
   @CaseNo char(50) = null,
    @Notes Text= null,
    @PrivateNotes Text= null,
   @CreationProgramType tinyint = 1,
   @CreationUsername char(15) = null,
   @CreationDateTime smalldatetime = null,
   @InUseBy int = null,
   @InUseSince smalldatetime = null,
   @InUse bit = 0,
   @UpdatingInfoProgramType tinyint = 1,
   @UpdatingInfoUsername char(50) = null, 
   @UpdatingInfoDateTime smalldatetime = null,
   @UpdatingInfoVersion int = 0,
   @ImportingInfoProgramType tinyint = 1,
   @ImportingInfoUsername char(50) = null,
   @ImportingInfoDateTime smalldatetime = null,
    @ExportingInfo_CMX_Username char(50) = null,
   @ExportingInfo_CMX_DateTime smalldatetime = null,
    @ExportingInfo_CMX_Version int = 0,
    @Lockings int = 0,
    @BrandingCode int = 0,
    @IDCustomer int = 0,
    @DCS_ID int = 0,
    @DCS_DeploymentEnvironment varchar(200) = null,
    @ActivationCodeRandomPart char(30) = null,
    @PendingChangesToDCS bit = 0,
    @MaxNumberOfCLIQGoCylinders int = 50,
    @SystemTimeZone varchar(100) = null,
    @KeyAccessesMode TinyInt = 1,
    @SystemCylinderType TinyInt = 1,
    @InUseByInstallation int = null


AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, 
        PrivateNotes, CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, 
        UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment,
        ActivationCodeRandomPart, PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, 
        @PrivateNotes, @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType,
        @UpdatingInfoUsername, @UpdatingInfoDateTime,@UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,
        @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment, 
        @ActivationCodeRandomPart, @PendingChangesToDCS, @MaxNumberOfCLIQGoCylinders, @SystemTimeZone, @KeyAccessesMode, @SystemCylinderType, @InUseByInstallation)
END;";

                // Wait blocks until the command finishes. A faulted task makes Wait throw, and the
                // catch turns that into false; otherwise the task's bool is returned unchanged.
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();
                return (task.Result);
            }
            catch
            {
                return false;
            }


        }
    }
}
