/*
 * Adds one schema step that redefines the stored procedure creating a system row so that it also
 * stores SystemTimeZone. The procedure only inserts; it never looks for an existing row with the
 * same installation and ID. The body names the SystemTimeZone column of dbo.Systems, so the ALTER
 * fails unless that column exists. ApplyUpdate checks the connection, sends the procedure text as
 * a single command and waits on the task. It returns the task's boolean result, or false if
 * anything throws.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00569 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private properties

        /// <summary>
        /// Cached identifier that stays Guid.Empty until ID is first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IGenericPlugin properties

        public override Guid ID
        {
            get
            {
                // Built from DnsNamespace and the full type name on the first read; the value
                // depends only on the class name.
                if (_Guid.Equals(default(Guid)))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        ///     Gets the description (in english).
        /// </summary>
        public override string Description
        {
            get { return "Modify the Stored Proc [systems].[CreateSystem] to add SystemTimeZone"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 569; }
        }

        /// <summary>
        ///     Gets the release date and time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime.Equals(default(DateTime)))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 13);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin methods

        /// <summary>
        /// Shallow copy of the plugin with its cached fields. It hides rather than overrides the
        /// base Clone, so the reference type decides which one runs.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        #endregion

        #region IGenericPlugin methods

        /// <summary>
        ///     Applies the update.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>Returns true if the update is applied succesfully, false otherwise.</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Each parameter has a default, so callers pass only what they need. The three
                // program-type parameters default to 1, one integer limit defaults to 50, and
                // @SystemTimeZone defaults to null, so older callers keep working. The INSERT
                // matches columns to values by position: InUse, InUseBy and InUseSince appear in
                // the same order in both lists, as do Lockings and the exporting fields. Example:
                // adding a column in the middle of the column list without adding its parameter at
                // the same place in VALUES would shift every later value into the wrong column. A
                // second call with the same IDInstallation and ID tries to insert again instead of
                // updating.
                var sqlSentence = "ALTER PROCEDURE [systems].[CreateSystem]\r\n " +
                                  "@IdInstallation int = 0,\r\n" +
                                  "   @ID int = 0,\r\n" +
                                  "   @SystemNo char(15) = null,\r\n" +
                                  "   @Project char(100) = null,\r\n" +
                                  "   @SystemType tinyint = null,\r\n" +
                                  "   @Image varbinary(max) = null,\r\n" +
                                  "   @Address1 char(50) = null,\r\n" +
                                  "   @Address2 char(50) = null,\r\n" +
                                  "   @City char(50) = null,\r\n" +
                                  "   @ZipCode char(50) = null,\r\n" +
                                  "   @State char(50) = null,\r\n" +
                                  "   @Country char(50) = null,\r\n" +
                                  "   @CaseNo char(50) = null,\r\n" +
                                  "    @Notes Text= null,\r\n" +
                                  "    @PrivateNotes Text= null,\r\n" +
                                  "   @CreationProgramType tinyint = 1,\r\n" +
                                  "   @CreationUsername char(15) = null,\r\n" +
                                  "   @CreationDateTime smalldatetime = null,\r\n" +
                                  "   @InUseBy int = null,\r\n" +
                                  "   @InUseSince smalldatetime = null,\r\n" +
                                  "   @InUse bit = 0,\r\n" +
                                  "   @UpdatingInfoProgramType tinyint = 1,\r\n" +
                                  "   @UpdatingInfoUsername char(50) = null, \r\n" +
                                  "   @UpdatingInfoDateTime smalldatetime = null,\r\n" +
                                  "   @UpdatingInfoVersion int = 0,\r\n" +
                                  "   @ImportingInfoProgramType tinyint = 1,\r\n" + 
                                  "   @ImportingInfoUsername char(50) = null,\r\n" +
                                  "   @ImportingInfoDateTime smalldatetime = null,\r\n" +
                                  "    @ExportingInfo_CMX_Username char(50) = null,\r\n" +
                                  "   @ExportingInfo_CMX_DateTime smalldatetime = null,\r\n" + 
                                  "    @ExportingInfo_CMX_Version int = 0,\r\n" +
                                  "    @Lockings int = 0,\r\n" +
                                  "    @BrandingCode int = 0,\r\n" +
                                  "    @IDCustomer int = 0,\r\n" +
                                  "    @DCS_ID int = 0,\r\n" +
                                  "    @DCS_DeploymentEnvironment varchar(200) = null,\r\n" +
                                  "    @ActivationCodeRandomPart char(30) = null,\r\n" +
                                  "    @PendingChangesToDCS bit = 0,\r\n" +
                                  "    @MaxNumberOfCLIQGoCylinders int = 50,\r\n" +
                                  "    @SystemTimeZone varchar(100) = null\r\n" +
                                  "AS\r\n" +
                                  "BEGIN\r\n" +
                                  "   SET NOCOUNT ON;\r\n" +
                                  "   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, \r\n" +
                                  "                    CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, \r\n" +
                                  "                    UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,\r\n" +
                                  "               ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, \r\n" + 
                                  "                PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone)\r\n" +
                                  "   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, \r\n" +
                                  "            @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, \r\n" +
                                  "            @UpdatingInfoDateTime,@UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,\r\n" +
                                  "            @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment,\r\n" +
                                  "            @ActivationCodeRandomPart, @PendingChangesToDCS, @MaxNumberOfCLIQGoCylinders, @SystemTimeZone)\r\n" +
                                  "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Blocks until the ALTER PROCEDURE completes; a fault raised here is caught below
                // and reported as false.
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
