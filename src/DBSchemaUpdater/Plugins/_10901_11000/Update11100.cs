/*
 * Replaces the body of systems.CreateSystem, schema step 11100. The procedure inserts one Systems
 * row from its parameters, fills the other columns with fixed values, and now also writes
 * IDInstallationCreated. ApplyUpdate checks the connection, sends the ALTER script, waits for it
 * and maps any failure to false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11100 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region Implementation of IDatabaseUpdatePlugin

        /// <summary>
        /// Holds the identifier after the first read. The default Guid means it is not yet set.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Plugin unique identifier
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid())
                {
                    // Computed from the runtime type name, then kept so later reads return the
                    // same value.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Plugin description
        /// </summary>
        public override string Description
        {
            get { return "Alter the store procedure [Systems].[CreateSystem] to ADD IDInstallationCreated"; }
        }

        /// <summary>
        /// Schema version of this update
        /// </summary>
        public override int SchemaVersion
        {
            get { return 11100; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned on first access and returned unchanged afterwards.
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 7, 26);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy, so any cached identifier or date goes along with
        /// it.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }


        /// <summary>
        /// Executes the update to the recieved connection
        /// </summary>
        /// <param name="connection">SqlConnection or OledbConnection which executes the script</param>
        /// <returns>True if successful</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection cannot run a command, the method returns false and sends no
                // SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The INSERT names IDInstallationCreated explicitly, so it relies on the column
                // that Update11099 adds. Because the value is always supplied, the column default
                // of 1 never applies here: a call without @IDInstallationCreated stores 0. Columns
                // not backed by a parameter get literals, such as '' for PrivateNotes and 0 for
                // Deleted. Values pair with the column list by position, so adding a column means
                // adding a value at the same place. SET NOCOUNT OFF lets the inserted-row count
                // reach the caller.
                string query = "ALTER PROCEDURE [systems].[CreateSystem]"
                                                + "\r\n    @IdInstallation int = 0,"
                                                + "\r\n   @ID int = 0,"
                                                + "\r\n   @SystemNo char(15) = null,"
                                                + "\r\n   @Project nchar(100) = null,"
                                                + "\r\n   @SystemType tinyint = null,"
                                                + "\r\n   @Image varbinary(max) = null,"
                                                + "\r\n   @Address1 nchar(50) = null,"
                                                + "\r\n   @Address2 nchar(50) = null,"
                                                + "\r\n   @City nchar(50) = null,"
                                                + "\r\n   @ZipCode char(50) = null,"
                                                + "\r\n   @State nchar(50) = null,"
                                                + "\r\n   @Country nchar(50) = null,"
                                                + "\r\n    @Notes Text= null,    "
                                                + "\r\n   @CreationProgramType tinyint = 1,"
                                                + "\r\n   @CreationUsername nvarchar(15) = null,"
                                                + "\r\n   @CreationDateTime smalldatetime = null,       "
                                                + "\r\n    @BrandingCode int = 0,"
                                                + "\r\n    @IDCustomer int = 0,            "
                                                + "\r\n    @MaxNumberOfCylinders int = 50,"
                                                + "\r\n    @SystemTimeZone varchar(100) = null,"
                                                + "\r\n    @IDInstallationInControl int = 0,"
                                                + "\r\n   @IDInstallationCreated int = 0"
                                                + "\r\nAS"
                                                + "\r\nBEGIN\r\n"
                                                + "   SET NOCOUNT OFF;\r\n"
                                                + "   INSERT INTO dbo.Systems"
                                                    + "\r\n            (IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, Notes, PrivateNotes, "
                                                    + "CreationInfo_ProgramType, "
                                                    + "\r\n            CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,"
                                                    + "UpdatingInfo_Version, "
                                                    + "\r\n            ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,"
                                                    + "\r\n            ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, "
                                                    + "\r\n            ActivationCodeRandomPart, PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation, "
                                                    + "\r\n            IDInstallationInControl, Deleted, IDInstallationCreated)"
                                                    + "\r\n   VALUES "
                                                    + "\r\n            (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, '', "
                                                    + "@CreationProgramType, "
                                                    + "\r\n            @CreationUsername, @CreationDateTime, 0, 0, null, 1, '', null, 0, 1, '', null, 15,"
                                                    + "\r\n        '', null, 0, @BrandingCode, @IDCustomer, '', '', '', 0, @MaxNumberOfCylinders, "
                                                    + "@SystemTimeZone, 1, 1, 0, "
                                                    + "@IDInstallationInControl, 0, @IDInstallationCreated)"
                                                + "\r\nEND;";
                // Runs the script and blocks until the server has finished, so Result can be read
                // directly.
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return (t.Result);
            }
            catch
            {
                // ALTER fails if the procedure does not exist or the script is rejected. Any such
                // exception becomes false instead of propagating.
                return false;
            }
        }

        #endregion
    }
}
