/*
 * Redefines systems.CreateSystem, which inserts one row into dbo.Systems, as a versioned schema
 * update step. The lazily cached ID and ReleaseDateTime identify and date the step, and
 * SchemaVersion orders it. ApplyUpdate checks the connection, runs the ALTER PROCEDURE batch,
 * waits for it and returns its bool result, or false on any exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10847 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Empty until ID is first read; the default Guid doubles as the "not set" marker.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The same type name always feeds this call, so every read after the first
                    // returns the cached value without calling GuidUtils again.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            } // get
        } // ID

        public override string Description
        {
            get
            {
                return "Change the stored procedure [systems].[CreateSystem]";
            } // get
        } // Description

        public override int SchemaVersion
        {
            get { return 10847; }
        } // SchemaVersion

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Built once on the first read and kept in the backing field for later reads.
                    _ReleaseDateTime = new DateTime(2016, 04, 15);
                }

                return _ReleaseDateTime;
            } // get
        } // ReleaseDateTime

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy via MemberwiseClone; the fields hold only value types, so the copy
            // shares no mutable state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        } // Clone        

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Stops early with false when the connection cannot take a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every parameter has a default, so a caller may pass only what it knows;
                // @MaxNumberOfCylinders defaults to 50 and @CreationProgramType to 1. Values pair
                // with columns by position. @MaxNumberOfCylinders lands in
                // MaxNumberOfCLIQGoCylinders and @Notes in Notes, with PrivateNotes set to an
                // empty string. The in-use, updating, importing, exporting and DCS columns are
                // filled with fixed zeros, empty strings or NULL, so a change to either list has
                // to keep both in step.
                string sqlStatement = "ALTER PROCEDURE [systems].[CreateSystem]\r\n" +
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
"            (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @Notes, '', @CreationProgramType,\r\n" +
"            @CreationUsername, @CreationDateTime, 0, 0, null, 0, '', null, 0, 0, '', null, 15,\r\n" +
"            '', null, 0, @BrandingCode, @IDCustomer, '', '', '', 0, @MaxNumberOfCylinders, @SystemTimeZone, 1, 1, 0)\r\n" +
"END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                // Blocks until the server finishes the batch; the result is read only after Wait
                // returns.
                task.Wait();

                return task.Result;
            } // try
            catch
            {
                // Any thrown error is reported as false.
                return false;
            } // catch
        } // ApplyUpdate        
    } // Update10847  
} // DBSchemaUpdater.Plugins._10100_10200
