/*
 * Replaces the systems.CreateSystem stored procedure with a version that also takes an @ExternalId
 * uniqueidentifier and stores it in the new Systems row. Most columns are filled from parameters.
 * The rest get fixed starting values written into the script, such as empty strings, nulls, zeros
 * and flags. ApplyUpdate runs the ALTER once and returns its boolean result, and the remaining
 * members delegate to the base plugin class.
 */
using System;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29008 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private const string Alter =
"\r\nALTER PROCEDURE [systems].[CreateSystem]\r\n" +
"    @IdInstallation int = 0,\r\n" +
"    @ID int = 0,\r\n" +
"    @SystemNo char(15) = null,\r\n" +
"    @Project nchar(100) = null,\r\n" +
"    @SystemType tinyint = null,\r\n" +
"    @Image varbinary(max) = null,\r\n" +
"    @Address1 nchar(50) = null,\r\n" +
"    @Address2 nchar(50) = null,\r\n" +
"    @City nchar(50) = null,\r\n" +
"    @ZipCode char(50) = null,\r\n" +
"    @State nchar(50) = null,\r\n" +
"    @Country nchar(50) = null,\r\n" +
"    @Notes Text= null,\r\n" +
"    @CreationProgramType tinyint = 1,\r\n" +
"    @CreationUsername nvarchar(50) = null,\r\n" +
"    @CreationDateTime smalldatetime = null,\r\n" +
"    @BrandingCode int = 0,\r\n" +
"    @IDCustomer int = 0,\r\n" +
"    @MaxNumberOfCylinders int = 50,\r\n" +
"    @SystemTimeZone varchar(100) = null,\r\n" +
"    @IDInstallationInControl int = 0,\r\n" +
"    @IDInstallationCreated int = 0,\r\n" +
"    @LicenseSettings_Mode tinyint = null,\r\n" +
"    @LicenseSettings_Years tinyint = null,\r\n" +
"    @ExternalId uniqueidentifier = null\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"    SET NOCOUNT OFF;\r\n" +
"    INSERT INTO dbo.Systems\r\n" +
"            (IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, Notes, PrivateNotes, CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,\r\n        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation, IDInstallationInControl, Deleted, IDInstallationCreated, LicenseSettings_Mode, LicenseSettings_Years, ExternalId)\r\n" +
"    VALUES\r\n" +
"            (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, '', @CreationProgramType, @CreationUsername, @CreationDateTime, 0, 0, null, 1, '', null, 0, 1, '', null, 15,\r\n        '', null, 0, @BrandingCode, @IDCustomer, '', '', '', 0, @MaxNumberOfCylinders, @SystemTimeZone, 1, 1, 0, @IDInstallationInControl, 0, @IDInstallationCreated, @LicenseSettings_Mode, @LicenseSettings_Years, @ExternalId)\r\n" +
"END;\r\n";

        /// <summary>
        /// A shallow copy is enough because the script is a compile-time constant.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override int SchemaVersion => 29008;
        public override string Description => "Add ExternalId to CreateSystem procedure";
        /// <summary>
        /// The script is sent as one batch, and .Result waits for the boolean result before
        /// returning it.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Alter).Result;
        }

        /// <summary>
        /// The type's full name is the input to the GUID, so renaming or moving the class changes
        /// the ID.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29008).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 9, 18);

        /// <summary>
        /// Both accessors read and write the base class value, so no state is stored in this class.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }

            set
            {
                base.Applied = value;
            }
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }
    }
}
