/*
 * Schema update 10491 creates [sessions].[UpdateSession], which replaces the tokens, their
 * expirations and the rights blob of the session found by username and refresh token. The plugin
 * itself only installs the procedure. ApplyUpdate checks the connection, runs the batch and blocks
 * for the bool outcome.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10491:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
   {

      private Guid _Guid;
      public override Guid ID {
         get
         {
            if (_Guid == null || _Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }         
      }

      private DateTime _ReleaseDateTime;      
      public override string Description { get { return @"Remove DTC .  Create Stor Proc  [sessions].[UpdateSession] "; } }
      public override int SchemaVersion { get { return 10491; } }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == null || _ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 1, 19);
            }
            return _ReleaseDateTime;
         }
      }
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate( object connection )
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // The WHERE clause compares RefreshToken with the same @RefreshToken that the SET
            // writes, so only rows already holding that token change, and their refresh token is
            // rewritten with the value it had. @UserRights defaults to NULL, so omitting it clears
            // UserRights rather than keeping the old value. SET NOCOUNT OFF returns the
            // affected-row count, which is 0 when no session matches.
            var command = @"CREATE PROCEDURE [sessions].[UpdateSession]
@Username nchar(50),
@AccessToken char(88),
@RefreshToken char(88),
@AccessTokenExpiration datetime2,
@RefreshTokenExpiration datetime2,
@UserRights varbinary(8000) = null
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Sessions SET 
        AccessToken = @AccessToken,
        RefreshToken = @RefreshToken,
        AccessTokenExpiration = @AccessTokenExpiration, 
        RefreshTokenExpiration = @RefreshTokenExpiration,
        UserRights = @UserRights
WHERE (Username = @Username) AND (RefreshToken = @RefreshToken);
END ;";



            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

            // A faulted task throws AggregateException from Wait, and the catch below turns it
            // into false.
            resultado.Wait();
            return resultado.Result;
         }
         catch
         {
            return false;
         }
      }

      #region required interface properties access

      bool IDatabaseUpdatePlugin.Applied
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

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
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

      #endregion
   }
}
