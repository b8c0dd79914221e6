/*
 * Registers schema version 10908, which redefines [systems].[CreateSystem] so that new rows write
 * the Deleted column added in 10907. ApplyUpdate checks the connection, runs the ALTER script
 * synchronously and returns its bool, or false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10908 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description => "Change the stored procedure [systems].[CreateSystem] to handle the Deleted Flag";

        public override int SchemaVersion => 10908;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 05, 04);

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // The column list and the VALUES list both hold 44 entries matched by position, so
                // adding or moving a column means editing both lists in step. Columns with no
                // parameter get fixed values: PrivateNotes, the username fields, DCS_ID,
                // DCS_DeploymentEnvironment and ActivationCodeRandomPart get '', the InUseSince
                // and other info date columns get null, UpdatingInfo_ProgramType,
                // ImportingInfo_ProgramType, KeyAccessesMode and SystemCylinderType get 1, and
                // Lockings gets 15. MaxNumberOfCLIQGoCylinders comes from @MaxNumberOfCylinders,
                // which defaults to 50. Deleted is always 0, so every new system starts undeleted.
                string Query = @"ALTER PROCEDURE [systems].[CreateSystem]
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
   @CreationUsername nvarchar(15) = null,
   @CreationDateTime smalldatetime = null,       
    @BrandingCode int = 0,
    @IDCustomer int = 0,            
    @MaxNumberOfCylinders int = 50,
    @SystemTimeZone varchar(100) = null,
    @IDInstallationInControl int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.Systems
        (IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, Notes, PrivateNotes, CreationInfo_ProgramType, 
        CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, 
        ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, 
        PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation, IDInstallationInControl, Deleted)
   VALUES 
            (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, '', @CreationProgramType, 
            @CreationUsername, @CreationDateTime, 0, 0, null, 1, '', null, 0, 1, '', null, 15,
            '', null, 0, @BrandingCode, @IDCustomer, '', '', '', 0, @MaxNumberOfCylinders, @SystemTimeZone, 1, 1, 0, @IDInstallationInControl, 0)
END;";

                // Waits on the task so the ALTER has finished when the result is returned.
                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
