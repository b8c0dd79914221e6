/*
 * Defines the schema update that redefines [systems].[CreateSystem] so that new Systems rows also
 * store IDInstallationInControl. ApplyUpdate validates the connection, sends one ALTER PROCEDURE
 * command, blocks on the task and returns its bool, turning any exception into false. ID and
 * ReleaseDateTime are cached after the first read.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10878 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {    
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid = default(Guid);        
        public override Guid ID
        {
            get
            {
                // _Guid is set once from GuidUtils.Create and reused afterwards.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "ALTER PROCEDURE [systems].[CreateSystem] to ADD IDInstallationInControl"; }
        }

        public override int SchemaVersion 
        { 
            get 
            { 
                return 10878; 
            } 
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 04, 27);
                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy via MemberwiseClone. It hides the base Clone rather than overriding it.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL is sent unless DatabaseUtils reports the connection ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The INSERT pairs 43 columns with 43 values by position, so adding or moving a
                // column means editing both lists at the same place. Columns without a parameter
                // get constants, such as InUse 0, UpdatingInfo_ProgramType 1, Lockings 15,
                // KeyAccessesMode 1, and empty strings for DCS_ID and DCS_DeploymentEnvironment.
                // @MaxNumberOfCylinders (default 50) is stored in MaxNumberOfCLIQGoCylinders.
                // @IDInstallationInControl is always inserted, so a call that omits it stores 0,
                // not the column default of 1. The column must already exist on Systems.
                string commandText = "ALTER PROCEDURE [systems].[CreateSystem]\r\n" +
               "    @IdInstallation int = 0,\r\n" +
               "   @ID int = 0,\r\n" +
               "   @SystemNo char(15) = null,\r\n" +
               "   @Project nchar(100) = null,\r\n" +
               "   @SystemType tinyint = null,\r\n" +
               "   @Image varbinary(max) = null,\r\n" +
               "   @Address1 nchar(50) = null,\r\n" +
               "   @Address2 nchar(50) = null,\r\n" +
               "   @City nchar(50) = null,\r\n" +
               "   @ZipCode char(50) = null,\r\n" +
               "   @State nchar(50) = null,\r\n" +
               "   @Country nchar(50) = null,\r\n" +
               "    @Notes Text= null,    \r\n" +
               "   @CreationProgramType tinyint = 1,\r\n" +
               "   @CreationUsername nvarchar(15) = null,\r\n" +
               "   @CreationDateTime smalldatetime = null,       \r\n" +
               "    @BrandingCode int = 0,\r\n" +
               "    @IDCustomer int = 0,            \r\n" +
               "    @MaxNumberOfCylinders int = 50,\r\n" +
               "    @SystemTimeZone varchar(100) = null,\r\n" +
               "    @IDInstallationInControl int = 0\r\n" +
               "AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT OFF;\r\n" +
               "   INSERT INTO dbo.Systems\r\n" +
               "        (IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, Notes, PrivateNotes, CreationInfo_ProgramType, \r\n" +
               "        CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, \r\n" +
               "        ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,\r\n" +
               "        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, \r\n" +
               "        PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation, IDInstallationInControl)\r\n" +
               "   VALUES \r\n" +
               "        (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, '', @CreationProgramType, \r\n" +
               "        @CreationUsername, @CreationDateTime, 0, 0, null, 1, '', null, 0, 1, '', null, 15,\r\n" +
               "        '', null, 0, @BrandingCode, @IDCustomer, '', '', '', 0, @MaxNumberOfCylinders, @SystemTimeZone, 1, 1, 0, @IDInstallationInControl)\r\n" +
               "END;";

                Task<bool> exeTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                // Blocks until the command completes. A faulted task throws here and is caught
                // below.
                exeTask.Wait();

                return exeTask.Result;
            }
            catch
            {
                // All exceptions collapse to false, so callers cannot tell failure causes apart.
                return false;
            }
        }

        #endregion
    }
}
