/*
 * Schema update 10487 creates [sessions].[DeleteUserSessions], which deletes every dbo.Sessions
 * row for one username regardless of token or expiry. As in the sibling updates, ApplyUpdate
 * checks the connection, runs the batch synchronously and reports the outcome as a bool.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10487:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
   {

      private Guid _Guid;
      /// <summary>
      /// Cached after the first read. The full type name is the only varying input, so renaming or
      /// moving the class feeds a different name into GuidUtils.Create.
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
      public override string Description { get { return @"Remove DTC .  Create Stor Proc  [sessions].[DeleteUserSessions] "; } }
      public override int SchemaVersion { get { return 10487; } }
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

            // Unlike DeleteSession, no token is checked, so one call removes all of the user's
            // sessions. A username with no rows deletes nothing and raises no error.
            var command = @"CREATE PROCEDURE [sessions].[DeleteUserSessions]
@Username nchar(50)
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.Sessions WHERE (Username = @Username);
END ;";



            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

            // A fault from the task surfaces here as AggregateException, and the catch returns
            // false.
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
