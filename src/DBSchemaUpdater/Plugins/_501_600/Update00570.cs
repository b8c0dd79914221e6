/*
 * Redefines the stored procedure [systems].[UpdateSystemByID] so that it also writes a
 * SystemTimeZone value into dbo.Systems. The properties compute their ID and release date on first
 * read and cache them. ApplyUpdate checks that the connection is ready, runs the ALTER batch,
 * waits for the task, and returns its result, with any exception mapped to false. The code assumes
 * the procedure and a SystemTimeZone column in dbo.Systems already exist, since neither is created
 * here.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using Convert = System.Convert;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00570 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion Fields

        #region Properties

        /// <inheritdoc />
        public override Guid ID
        {
            get
            {
                // The ID is created once from the type name and then reused from _Guid.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        /// <inheritdoc />
        public override string Description
        {
            get
            {
                return "Modify the Stored Proc [systems].[UpdateSystem] to add SystemTimeZone";
            }
        }

        /// <inheritdoc />
        public override int SchemaVersion
        {
            get
            {
                return 570;
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 1, 13);

                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods

        /// <inheritdoc />
        public new IDatabaseUpdatePlugin Clone()
        {
            // The copy is shallow and keeps the cached ID and release date.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // ALTER PROCEDURE replaces the whole definition. The full parameter list and SET
                // list are therefore restated, with @SystemTimeZone appended, and omitting an
                // existing parameter here would remove it from the procedure. Every parameter has
                // a default, so a caller that skips one writes that default. For example, omitting
                // @SystemTimeZone sets the column to NULL, and omitting @ID targets the row with
                // ID 0 in that installation. The update is keyed on IDInstallation and ID
                // together.
                var query = "ALTER PROCEDURE [systems].[UpdateSystemByID] \r\n" +
                            "   @IdInstallation int = 0,\r\n" +
                            "   @ID int = 0,\r\n" +
                            "   @Project char(100) = '',\r\n" +
                            "   @Image varbinary(max) = null,\r\n" +
                            "   @Address1 char(50) = null,\r\n" +
                            "   @Address2 char(50) = null,\r\n" +
                            "   @City char(50) = null,\r\n" +
                            "   @ZipCode char(50) = null,\r\n" +
                            "   @State char(50) = null,\r\n" +
                            "   @Country char(50) = null,\r\n" +
                            "    @CaseNo char(50) = null,\r\n" +
                            "   @Notes Text = null,\r\n" +
                            "    @PrivateNotes Text = null,\r\n" +
                            "    @BrandingCode int = 0,\r\n" +
                            "    @IDCustomer int = 0,\r\n" +
                            "    @DCS_ID int = 0,\r\n" +
                            "    @DCS_DeploymentEnvironment varchar(200) = null,\r\n" +
                            "    @ActivationCodeRandomPart char(30) = null,\r\n" +
                            "    @PendingChangesToDCS Bit = 0,\r\n" +
                            "    @MaxNumberOfCLIQGoCylinders int = 50,\r\n" +
                            "    @SystemTimeZone varchar(100) = null\r\n" +
                            "AS\r\n" +
                            "BEGIN\r\n" +
                            "   SET NOCOUNT ON;\r\n" +
                            "   UPDATE dbo.Systems SET \r\n" +
                            "      Project = @Project, \r\n" +
                            "      Image = @Image,\r\n" +
                            "      Address1 = @Address1,\r\n" +
                            "      Address2 = @Address2,\r\n" +
                            "      City = @City,\r\n" +
                            "      ZipCode = @ZipCode,\r\n" +
                            "      State = @State,\r\n" +
                            "      Country = @Country,\r\n" +
                            "      CaseNo = @CaseNo,\r\n" +
                            "        Notes = @Notes,\r\n" +
                            "        PrivateNotes = @PrivateNotes,\r\n" +
                            "        BrandingCode = @BrandingCode,\r\n" +
                            "        IDCustomer = @IDCustomer,\r\n" +
                            "        DCS_ID = @DCS_ID,\r\n" +
                            "        DCS_DeploymentEnvironment = @DCS_DeploymentEnvironment,\r\n" +
                            "        ActivationCodeRandomPart = @ActivationCodeRandomPart,\r\n" +
                            "        PendingChangesToDCS = @PendingChangesToDCS,\r\n" +
                            "        MaxNumberOfCLIQGoCylinders = @MaxNumberOfCLIQGoCylinders,\r\n" +
                            "        SystemTimeZone = @SystemTimeZone\r\n" +
                            "      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n" +
                            "END;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                // The returned bool is the task's Result once Wait has finished.
                return t.Result;
            }
            catch (Exception)
            {
                // A missing procedure or a missing SystemTimeZone column surfaces here only as
                // false.
                return false;
            }
        }

        #endregion Methods
    }
}
