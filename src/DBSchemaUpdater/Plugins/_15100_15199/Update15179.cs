/*
 * Redefines the stored procedure that inserts one new row into dbo.Systems from caller-supplied
 * details plus fixed starting values for the bookkeeping columns. ApplyUpdate checks the
 * connection, sends the ALTER PROCEDURE text through DatabaseUtils.ExecuteNonQuery and waits for
 * it. It returns false if the check fails or anything throws. The step's ID is derived from its
 * type name and cached, and its release date is also set on first read.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15179 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Private Fields

        Guid _Guid = default(Guid);
        DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Intf.IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "ALTER PROCEDURE [systems].[CreateSystem]"; } }

        public override Int32 SchemaVersion { get { return 15179; } }

        public override DateTime ReleaseDateTime 
        { 
            get 
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 11, 29);
                }
                return _ReleaseDateTime; 
            } 
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }                

            // The INSERT lists 45 columns and 45 values, matched purely by position, so a column
            // added or removed must change both lists at the same place. For example, the 14th
            // column, PrivateNotes, takes the literal '', and the 38th takes
            // @MaxNumberOfCylinders. A new system starts with InUse 0, InUseBy 0, Deleted 0 and
            // NULL InUseSince, update, import and export times. Omitting @MaxNumberOfCylinders
            // stores 50.
            string cmdText = @"ALTER PROCEDURE [systems].[CreateSystem]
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
   @IDInstallationCreated int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.Systems
            (IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, Notes, PrivateNotes, CreationInfo_ProgramType, 
        CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, 
        ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, 
        PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation, IDInstallationInControl, Deleted, 
        IDInstallationCreated)
   VALUES 
            (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, '', @CreationProgramType, 
            @CreationUsername, @CreationDateTime, 0, 0, null, 1, '', null, 0, 1, '', null, 15,
        '', null, 0, @BrandingCode, @IDCustomer, '', '', '', 0, @MaxNumberOfCylinders, @SystemTimeZone, 1, 1, 0, @IDInstallationInControl, 0, @IDInstallationCreated)
END;";

                // Waiting turns the asynchronous ExecuteNonQuery into the synchronous bool that
                // ApplyUpdate returns. An exception from a failed task lands in the catch below.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
