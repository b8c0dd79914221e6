/*
 * Rewrites the systems.CreateSystem stored procedure so its Project, Address1, Address2, City,
 * State and Country parameters use the nchar widths that Update10420 to Update10425 give the
 * Systems columns. Like the other plugins, it is exported through MEF, checks the connection, runs
 * one ALTER PROCEDURE synchronously, and turns any exception into false. Every parameter has a
 * default, so callers may pass only the values they need.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.ComponentModel.Composition;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    [Export(typeof(IDatabaseUpdatePlugin))]
    public class Update10427 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
        /// <summary>
        /// The verbatim string keeps its line break and the leading spaces of the second line as
        /// part of the description text.
        /// </summary>
        public override string Description { get { return @"Change Systems Project to nchar(100), Address1 to nchar(50), Address2 to nchar(50), City to nchar(50), State to nchar(50), 
                Country to nchar(50) in Store Procedure systems.CreateSystem"; } }

        public override int SchemaVersion
        {
            get
            {
                return 10427;
            }
        }
        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 12, 21);

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns false both when the connection is not ready and when executing the SQL throws. A
        /// true result only passes on what DatabaseUtils.ExecuteNonQuery reported.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // The INSERT matches parameters to columns by position, so the column list and the
                // VALUES list must stay in the same order. For example, InUse, InUseBy and
                // InUseSince in the column list line up with @InUse, @InUseBy and @InUseSince in
                // VALUES. Omitted parameters fall back to their defaults, such as 50 for
                // MaxNumberOfCLIQGoCylinders and 1 for each program type. ZipCode stays char(50).
                string cmdString = @"ALTER PROCEDURE [systems].[CreateSystem]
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
   SET NOCOUNT OFF;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, Notes, PrivateNotes, CreationInfo_ProgramType, 
        CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, 
        ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, 
        PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, @PrivateNotes, @CreationProgramType, 
        @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, @UpdatingInfoDateTime,@UpdatingInfoVersion, 
        @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,
        @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment, @ActivationCodeRandomPart,
        @PendingChangesToDCS, @MaxNumberOfCLIQGoCylinders, @SystemTimeZone, @KeyAccessesMode, @SystemCylinderType, @InUseByInstallation)
END;";


                // ALTER PROCEDURE must be the first statement in its batch, so cmdString holds
                // nothing before it. The call then blocks until the server has run it.
                var t = DatabaseUtils.ExecuteNonQuery(connection, cmdString);
                t.Wait();

                return t.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
