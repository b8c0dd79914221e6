/*
 * Redefines the stored procedure Sessions.GetSession as one versioned schema update step, so that
 * every result shape it returns now includes the ProgramType column. The ID and ReleaseDateTime
 * getters compute their values on first read and cache them in backing fields. SchemaVersion
 * places the step in the update sequence. ApplyUpdate checks the caller's connection, sends one
 * ALTER PROCEDURE batch, blocks until it completes and reports the outcome as a bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10844 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Backing field for ID; the default (all-zero) Guid means "not computed yet", so the first
        /// read of ID fills it and later reads reuse it.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The name input is the runtime type name, so renaming the class or moving it
                    // to another namespace changes the value passed in.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            } // get
        } // ID

        public override string Description
        {
            get
            {
                return "Change the stored procedure [sessions].[GetSession] to handle the ProgramType";
            } // get
        } // Description

        public override int SchemaVersion
        {
            // Version number this step brings the schema to; it is the same number that appears in
            // the class name.
            get { return 10844; }
        } // SchemaVersion

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 04, 15);
                }

                return _ReleaseDateTime;
            } // get
        } // ReleaseDateTime

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy; both backing fields are value types, so the
            // clone carries any ID or release date already cached.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        } // Clone        

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before any SQL is sent when the connection is not usable.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The two bit flags choose one of four SELECTs. Both 0 returns the base columns
                // plus ProgramType, and both 1 returns every column. Exactly one flag set adds
                // UserRights or InstallationRights just before ProgramType. A flag passed as NULL
                // matches none of the branches, so no result set is returned.
                string sqlStatement = "ALTER PROCEDURE [Sessions].[GetSession]\r\n" +
"@AccessToken char(88),\r\n" +
"@HandleUserRights bit = 1,\r\n" +
"@HandleInstallationRights bit = 1\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT ON;   \r\n" +
"\r\n" +
"   IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 0)\r\n" +
"   BEGIN\r\n" +
"      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
"            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, ProgramType\r\n" +
"          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
"      RETURN;\r\n" +
"   END\r\n" +
"\r\n" +
"   IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 1)\r\n" +
"   BEGIN\r\n" +
"      SELECT * FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
"      RETURN;\r\n" +
"   END\r\n" +
"\r\n" +
"   IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 0)\r\n" +
"   BEGIN\r\n" +
"      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
"            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, UserRights, ProgramType\r\n" +
"          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
"      RETURN;\r\n" +
"   END\r\n" +
"\r\n" +
"   IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 1)\r\n" +
"   BEGIN\r\n" +
"      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
"            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, InstallationRights, ProgramType\r\n" +
"          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
"      RETURN;\r\n" +
"   END\r\n" +
"   \r\n" +
"END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                // Wait blocks the calling thread until the batch finishes; a faulted task rethrows
                // here and is handled by the catch below.
                task.Wait();

                return task.Result;
            } // try
            catch
            {
                // Any exception from the readiness check, the execution or the wait is reported as
                // false instead of propagating.
                return false;
            } // catch
        } // ApplyUpdate        
    } // Update10844  
} // DBSchemaUpdater.Plugins._10100_10200
