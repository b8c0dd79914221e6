/*
 * Redefines [systems].[CreateSystem] so that new Systems rows also receive
 * ActivationCodeRandomPart, the column added by Update00484. Every parameter has a default, so
 * callers written before this change keep working and insert NULL in the new column. The class
 * supplies the step's cached ID, version and release date. ApplyUpdate sends the whole ALTER
 * PROCEDURE text as one batch and blocks until DatabaseUtils reports the outcome.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00485 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Add the field ActivationCodeRandomPart to the [systems].[CreateSystem] stored procedure";
        public override int SchemaVersion => 485;
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 13);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// This hides the base Clone, and the memberwise copy shares the cached identity values.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // When the connection is not ready, nothing is sent, the step reports false and
                // the schema stays as it was.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Defaults fill any argument that is omitted: a call passing only @ID = 5 inserts
                // IDInstallation 0, InUse 0, CreationInfo_ProgramType 1, Lockings 0 and NULL for
                // SystemNo and ActivationCodeRandomPart. A char(30) value shorter than 30
                // characters is stored padded with trailing spaces. The column list and the VALUES
                // list pair up by position. InUse comes before InUseBy there, although the
                // parameters declare it after, so a new column must go in the same place in both
                // lists, as ActivationCodeRandomPart does at the end.
                string sqlCommandText = @"ALTER PROCEDURE [systems].[CreateSystem]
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
    @ActivationCodeRandomPart char(30) = null
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, 
        CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, 
        UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, 
        @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, 
        @UpdatingInfoDateTime,@UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,
        @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment, @ActivationCodeRandomPart)
END;";
                Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, sqlCommandText);
                // The blocking Wait makes the command finish before ApplyUpdate returns; an
                // exception from a faulted task is caught below.
                ret.Wait();
                return ret.Result;
            }
            catch
            {
                // Exceptions of every type become false, so the caller sees no message explaining
                // why the ALTER failed.
                return false;
            }
        }
    }
}
