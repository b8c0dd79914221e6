/*
 * Replaces the body of the Sessions.UpdateSession stored procedure so that a null UserRights or
 * InstallationRights argument leaves the stored value unchanged instead of overwriting it. The
 * class has the same plugin shape as its neighbours: a cached name-derived ID, a fixed schema
 * version and release date, and an ApplyUpdate that runs the ALTER once and returns whether it
 * succeeded.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10892 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); } return _Guid; } }
      public override string Description
      {
         get
         {
            return "Alter the store procedure  [sessions].[UpdateSession] to handle not defined userights and installation rights" ;
         }
      }
      public override int SchemaVersion
      {
         get
         {
            return 10892;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 4, 30);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
      bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The row is matched on both Username and the current RefreshToken, and the same
            // @RefreshToken is written back, so a call with a refresh token that differs from the
            // stored one updates no rows. With NOCOUNT OFF the caller receives that affected-row
            // count. Both rights parameters default to null, so omitting them keeps the current
            // values.
            string cmd = @"ALTER PROCEDURE [Sessions].[UpdateSession]
@Username nchar(50),
@AccessToken char(88),
@RefreshToken char(88),
@AccessTokenExpiration datetime2,
@RefreshTokenExpiration datetime2,
@Flags Int,
@UserRights varbinary(8000) = null,
@InstallationRights varbinary(2000) = null
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Sessions SET 
        AccessToken = @AccessToken,
        RefreshToken = @RefreshToken,
        AccessTokenExpiration = @AccessTokenExpiration, 
        RefreshTokenExpiration = @RefreshTokenExpiration,
      Flags = @Flags,        
      UserRights = CASE WHEN @UserRights IS NOT NULL THEN @UserRights ELSE UserRights END,
      InstallationRights = CASE WHEN @InstallationRights IS NOT NULL THEN @InstallationRights ELSE InstallationRights END
WHERE (Username = @Username) AND (RefreshToken = @RefreshToken);

END;";

            var tskExecution = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            tskExecution.Wait();

            return tskExecution.Result;
         }

         catch
         {
            return false;
         }
      }
   }
}
