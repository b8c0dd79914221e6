/*
 * Redefines the [systems].[CreateSystem] stored procedure so that new dbo.Systems rows take their
 * creation program type from a parameter that defaults to 1. The class exposes identifying
 * metadata through ID, Description, SchemaVersion and ReleaseDateTime. It has one ApplyUpdate call
 * that checks the connection, sends a single ALTER PROCEDURE batch, blocks until the batch
 * finishes and reports success as a bool. ID and ReleaseDateTime are computed on first read and
 * cached in private fields, and Clone copies those cached values along with the rest of the
 * object.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10851 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes
        /// <summary>
        /// Cache behind ID. The empty Guid means "not computed yet", so the first read of ID fills
        /// it in.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // The name input is GetType().ToString(), which is the namespace-qualified
                    // runtime class name. Renaming the class or moving it to another namespace
                    // therefore changes the ID passed on to callers.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Change the stored procedure [systems].[CreateSystem] to setup the program type correctly"; } }

        public override int SchemaVersion
        { get { return 10851; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Same lazy pattern as ID: default(DateTime) marks the field as unset, and the
                // first read stores the fixed release date.
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2016, 4, 18);
                }

                return this._ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy. Both cached fields are value types, so the
            // clone carries its own copies of any ID and release date already computed.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection check fails, no SQL is sent and the update reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // ALTER PROCEDURE replaces the body of a procedure that must already exist. The
                // INSERT matches its 42 columns to its 42 values by position. For example, the
                // 15th value, @CreationProgramType (default 1), fills CreationInfo_ProgramType,
                // and the 38th, @MaxNumberOfCylinders (default 50), fills
                // MaxNumberOfCLIQGoCylinders. Adding or removing a column means editing both lists
                // at the same position. SET NOCOUNT OFF keeps the affected-row count in the
                // procedure's results.
                string sqlCommand =
                    "ALTER PROCEDURE [systems].[CreateSystem]\r\n" +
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
                    "    @SystemTimeZone varchar(100) = null    \r\n" +
                    "AS\r\n" +
                    "BEGIN\r\n" +
                    "   SET NOCOUNT OFF;\r\n" +
                    "   INSERT INTO dbo.Systems\r\n" +
                    "            (IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, Notes, PrivateNotes, CreationInfo_ProgramType, \r\n" +
                    "            CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, \r\n" +
                    "            ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,\r\n" +
                    "            ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, \r\n" +
                    "            PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation)\r\n" +
                    "   VALUES \r\n" +
                    "            (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, '', @CreationProgramType, \r\n" +
                    "            @CreationUsername, @CreationDateTime, 0, 0, null, 1, '', null, 0, 1, '', null, 15,\r\n" +
                    "            '', null, 0, @BrandingCode, @IDCustomer, '', '', '', 0, @MaxNumberOfCylinders, @SystemTimeZone, 1, 1, 0)\r\n" +
                    "END;";
                // The batch only stores the new procedure definition. The INSERT runs later,
                // whenever the procedure is called.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Wait blocks the caller until execution ends. If the task faults, Wait throws an
                // AggregateException, which the catch below turns into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // The untyped catch takes every exception, so the caller only ever sees true or
                // false and never the error detail.
                return false;
            }
        }
        #endregion
    }
}
