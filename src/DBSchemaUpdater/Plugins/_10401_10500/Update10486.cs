/*
 * Schema update 10486 creates [sessions].[DeleteSession], which removes the dbo.Sessions rows
 * matching both a username and a refresh token. One session of a user goes while that user's other
 * sessions remain. ApplyUpdate sends the CREATE batch over the given connection and turns every
 * failure into false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10486:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
   {

      private Guid _Guid;
      /// <summary>
      /// Derived once from this class's full type name and cached, so it differs from the IDs of
      /// the neighbouring update classes.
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
      public override string Description { get { return @"Remove DTC .  Create Stor Proc  [sessions].[DeleteSession] "; } }
      public override int SchemaVersion { get { return 10486; } }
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
      /// Shallow copy through MemberwiseClone. Because it is declared with new, it is reached only
      /// through an Update10486 reference.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate( object connection )
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // Both conditions must match, so a username paired with a different token deletes
            // nothing. SET NOCOUNT ON suppresses the affected-row count message.
            var command = @"CREATE PROCEDURE [sessions].[DeleteSession]
@Username nchar(50),
@RefreshToken Char(88)
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.Sessions WHERE (Username = @Username) AND (RefreshToken = @RefreshToken);
END;";



            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

            // Blocks on the task. A faulted task rethrows as AggregateException and lands in the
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
