/*
 * Schema update that alters [systems].[CreateSystem], the procedure that inserts one dbo.Systems
 * row from 43 parameters, so that it reports rows affected. The updater calls ApplyUpdate with a
 * connection. ApplyUpdate checks readiness, sends the ALTER text, blocks on the returned task, and
 * returns its boolean. Any exception along the way yields false.
 */
using System;
using System.Runtime.CompilerServices;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10087 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        public override Guid ID
        {
            // Computed once from the runtime type's full name and held in _Guid; the empty Guid
            // means not yet computed.
            get { return _Guid == default(Guid) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [systems].[CreateSystem] to return the number of rows affected"; }
        }

        public override int SchemaVersion
        {
            get { return 10087; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            // Filled on first read and cached; default(DateTime) is the unset marker.
            get { return  _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 17) : _ReleaseDateTime; }
        }
        #endregion

        /// <summary>
        /// Declared new, so calls through the base type use the base Clone. MemberwiseClone copies
        /// both cached fields.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Every parameter has a default, so callers may name only the values they have.
                // Omitted ones fall back to their declared defaults, for example 50 for
                // MaxNumberOfCLIQGoCylinders, 1 for KeyAccessesMode and 0 for Lockings. A
                // successful insert reports 1 row because NOCOUNT is OFF.
                var _Cmd =
                       "ALTER PROCEDURE [systems].[CreateSystem]\r\n" +
                       "    @IdInstallation int = 0,\r\n" +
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
                       "    @SystemTimeZone varchar(100) = null,\r\n" +
                       "    @KeyAccessesMode TinyInt = 1,\r\n" +
                       "    @SystemCylinderType TinyInt = 1,\r\n" +
                       "    @InUseByInstallation int = null\r\n" +
                       "\r\n" +
                       "\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT OFF;\r\n" +
                       "   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, \r\n" +
                       "                CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, \r\n" +
                       "                UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,\r\n" +
                       "        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, \r\n" +
                       "        ActivationCodeRandomPart, PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation)\r\n" +
                       "   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes,\r\n" +
                       "            @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, \r\n" +
                       "            @UpdatingInfoDateTime,@UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,\r\n" +
                       "            @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment, \r\n" +
                       "            @ActivationCodeRandomPart, @PendingChangesToDCS, @MaxNumberOfCLIQGoCylinders, @SystemTimeZone, @KeyAccessesMode, @SystemCylinderType, @InUseByInstallation)\r\n" +
                       "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _Cmd);
                // Blocks until the ALTER completes; a faulted task throws into the catch.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }


        #region IDatabaseUpdatePlugin
        /// <summary>
        /// The explicit Applied and AppliedDateTime members delegate to base storage, so both views
        /// share one value.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
        #endregion
    }
}
