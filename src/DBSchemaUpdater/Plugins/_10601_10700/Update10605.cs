/*
 * Replaces the [Sessions].[GetSession] stored procedure so that every shape of its result includes
 * the WorkingSystemIDInstallation and WorkingSystemIDSystem columns of dbo.Sessions. The class
 * reports a fixed schema version, a description and a release date, and builds its ID only when it
 * is first read. ApplyUpdate checks the connection, sends one ALTER script and blocks until the
 * outcome is known, turning every failure into false.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10605 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached ID. It keeps its default value until the ID getter runs for the first time.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    // The name-based input is the namespace-qualified class name from
                    // GetType().ToString(), so renaming or moving the class changes the ID this
                    // plugin reports.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "Change the stored procedure [sessions].[GetSession] to load the WorkingSystem information";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10605;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015,02,15);
                }

                return _ReleaseDateTime;
            }
        }
      
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so an ID or release date that is already
            // cached is carried over into the clone.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
      
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // A connection that is not ready makes the update report false without sending any
                // SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The two flags choose one of four column sets, and each set now lists the
                // WorkingSystem columns. With both flags at 1, SELECT * returns every column,
                // including both rights columns. A flag passed as NULL matches no branch, so no
                // result set comes back. Because this is ALTER, the procedure must already exist.
                string sql = @"ALTER PROCEDURE [Sessions].[GetSession]
@AccessToken char(88),
@HandleUserRights bit = 1,
@HandleInstallationRights bit = 1
AS
BEGIN
   SET NOCOUNT ON;   

   IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 0)
   BEGIN
      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,
            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem
          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);
      RETURN;
   END

   IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 1)
   BEGIN
      SELECT * FROM dbo.Sessions WHERE (AccessToken = @AccessToken);
      RETURN;
   END

   IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 0)
   BEGIN
      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,
            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, UserRights
          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);
      RETURN;
   END

   IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 1)
   BEGIN
      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,
            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, InstallationRights
          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);
      RETURN;
   END
   
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Wait blocks the calling thread so that ApplyUpdate can return a plain bool. A
                // faulted task throws here, and the catch below handles it.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception, including one thrown out of Wait, becomes false instead of
                // reaching the caller.
                return false;
            }
        }
    }
}
