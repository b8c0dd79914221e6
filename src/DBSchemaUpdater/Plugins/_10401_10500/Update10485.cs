/*
 * Schema update 10485 creates the stored procedure [sessions].[DeleteExpiredTokens]. The procedure
 * collects the (IDInstallation, IDUser) pairs of sessions whose refresh token expired before a
 * given UTC time, deletes those sessions and returns the pairs as one XML string. ID,
 * SchemaVersion and ReleaseDateTime describe the update. ApplyUpdate runs the CREATE batch and
 * reports the outcome as a bool rather than an exception. Applied and AppliedDateTime are stored
 * by the base class.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10485:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
   {

      private Guid _Guid;
      /// <summary>
      /// Computed on first read from the fully qualified type name, here
      /// DBSchemaUpdater.Plugins._10401_10500.Update10485, and cached in _Guid, so each plugin
      /// class gets its ID from its name alone.
      /// </summary>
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
      public override string Description { get { return @"Remove DTC .  Create Stor Proc  [sessions].[DeleteExpiredTokens] "; } }
      public override int SchemaVersion { get { return 10485; } }
      /// <summary>
      /// Set lazily on first read and cached in _ReleaseDateTime, the same way as ID.
      /// </summary>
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
      /// <summary>
      /// Declared with new, so it hides the base Clone rather than overriding it and runs only when
      /// called through an Update10485 reference. MemberwiseClone is shallow and carries the cached
      /// ID, release date and base-class state into the copy.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// Returns false without touching the database when the connection is not ready. It also
      /// returns false when anything throws, since the catch below swallows every exception.
      /// </summary>
      public override bool ApplyUpdate( object connection )
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // The user list is built before the delete, because afterwards the expired rows are
            // gone. Both the list and the delete use @UTCTokenExpiration, so they select the same
            // rows. When no rows qualify, FOR XML RAW
            // yields NULL, so the final SELECT returns NULL.
            var command = @"CREATE PROCEDURE [sessions].[DeleteExpiredTokens]
 -- USED WITH  AlvelioProg users.SetUsersNotLoggedInByXML
@UTCTokenExpiration datetime2
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @ListUsersXML VARCHAR(MAX) ;

   -- create list of users to mark as not connected (IDInstallation, IDUser)
   SET @ListUsersXML = (  SELECT IDInstallation,IDUser
                     FROM dbo.Sessions 
                     WHERE (@UTCTokenExpiration > RefreshTokenExpiration)
                    FOR XML RAW )

   -- delete sessions expired
   DELETE FROM dbo.Sessions WHERE (@UTCTokenExpiration > RefreshTokenExpiration);

   -- return the list
   SELECT @ListUsersXML 

END  ;";



            // The server rejects a CREATE PROCEDURE batch when a procedure with that name already
            // exists, so this update only succeeds on a database that lacks it.
            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

            // Blocks until the command finishes. If the task faulted, Wait throws an
            // AggregateException, which the catch turns into false.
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
