/*
 * Schema update 10488 creates [sessions].[GetSession], a lookup that returns all columns of the
 * dbo.Sessions rows whose AccessToken equals the given value. ApplyUpdate only defines the
 * procedure. It reads no data itself and returns whether the CREATE batch ran.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10488:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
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
      public override string Description { get { return @"Remove DTC .  Create Stor Proc  [sessions].[GetSession] "; } }
      public override int SchemaVersion { get { return 10488; } }
      /// <summary>
      /// The release date is fixed in code and cached on first read; a default DateTime in the
      /// field triggers the assignment.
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
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate( object connection )
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // SELECT * returns every column of dbo.Sessions. The char(88) parameter matches the
            // token width used by the other session procedures in this range. Expiry is not
            // checked, so a session with an expired access token is still returned.
            var command = @"CREATE PROCEDURE [sessions].[GetSession]
@AccessToken char(88)
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.Sessions WHERE (AccessToken = @AccessToken);
END ;";



            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

            // Wait and Result make the update synchronous, so the caller sees only true or false.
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
