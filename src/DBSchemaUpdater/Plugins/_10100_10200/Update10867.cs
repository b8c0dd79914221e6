/*
 * Redefines the SQL Server stored procedure [Sessions].[GetSession] so that its results include
 * the Sessions Flags column, as one schema-update step. ID and ReleaseDateTime are computed on
 * first read and cached. ApplyUpdate checks the connection, sends the ALTER PROCEDURE script
 * through DatabaseUtils.ExecuteNonQuery, blocks on the task and returns its result, with any
 * exception giving false.
 */
using System;
using System.IO;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using Types.Entities.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10867: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;

      /// <summary>
      /// Derived from the type's full name through GuidUtils.Create the first time it is read, and
      /// then cached in _Guid.
      /// </summary>
      public override Guid ID 
      { 
         get 
         {
            if (_Guid == default(Guid))
            {
               _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(
                                                  DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;                                      
         }
      }

      private DateTime _ReleaseDateTime;

      public override string Description { get { return "Add a Flags field to the stored procedure [sessions].[GetSession]"; } }
      
      public override int SchemaVersion { get { return 10867; } }

      public override DateTime ReleaseDateTime 
      { 
         get 
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 04, 20);            
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// Hides the base Clone with new; the shallow MemberwiseClone copy keeps the values already
      /// cached in _Guid and _ReleaseDateTime.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }


   public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The two bit flags choose one of four column lists for the session matching
            // @AccessToken. When both are 1, every column is returned. When both are 0, neither
            // rights column is named. When only one is 1, just the matching UserRights or
            // InstallationRights column is added. Because the explicit lists name Flags, the
            // column added by Update10865 must already exist when this script runs.
            string Script =
@"ALTER PROCEDURE [Sessions].[GetSession]
@AccessToken char(88),
@HandleUserRights bit = 1,
@HandleInstallationRights bit = 1
AS
BEGIN
   SET NOCOUNT ON;   

   IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 0)
   BEGIN
      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,
            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, ProgramType, Flags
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
            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, UserRights, ProgramType, Flags
          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);
      RETURN;
   END

   IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 1)
   BEGIN
      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,
            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, InstallationRights, ProgramType, Flags
          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);
      RETURN;
   END
   
END;";
            Task<bool> TaskApplyUpdateDB = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
            // Blocks until the script finishes; an exception from a faulted task falls through to
            // the catch below.
            TaskApplyUpdateDB.Wait();

            return TaskApplyUpdateDB.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
