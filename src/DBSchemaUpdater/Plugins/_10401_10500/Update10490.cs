/*
 * Schema update 10490 creates [sessions].[GetSessionsByUsername], which lists a user's sessions
 * whose refresh token expires after a given moment, oldest SessionStart first. ApplyUpdate
 * executes the CREATE batch and returns its bool result. It returns false instead when the
 * connection is not ready or a call throws.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10490:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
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
      public override string Description { get { return @"Remove DTC .  Create Stor Proc  [sessions].[GetSessionsByUsername] "; } }
      public override int SchemaVersion { get { return 10490; } }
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

            // The comparison is strict, so a session whose RefreshTokenExpiration equals
            // @ExpirationDateTime is excluded. Example: with @ExpirationDateTime at 10:00, rows
            // expiring at 09:59 or 10:00 are skipped and one expiring at 10:01 is returned.
            // DeleteExpiredTokens deletes rows expiring strictly before its argument, so a row
            // expiring exactly at the given time is neither listed here nor deleted there.
            var command = @"CREATE PROCEDURE [sessions].[GetSessionsByUsername]
@Username nchar(50),
@ExpirationDateTime DateTime2
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.Sessions WHERE (Username = @Username) AND (RefreshTokenExpiration > @ExpirationDateTime) ORDER BY SessionStart
END ;";



            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

            // Blocks until the batch completes; a faulted task throws AggregateException into the
            // catch.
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
