/*
 * Schema update 10489 creates [sessions].[GetSessionByRefreshToken], the refresh-token counterpart
 * of GetSession. It returns all dbo.Sessions columns for rows whose RefreshToken equals the
 * argument. ApplyUpdate runs the CREATE batch on the supplied connection and maps both a not-ready
 * connection and any exception to false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10489:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
   {

      private Guid _Guid;
      /// <summary>
      /// The first read computes the ID from the full type name via GuidUtils.Create and stores it;
      /// later reads return the stored value.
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
      public override string Description { get { return @"Remove DTC .  Create Stor Proc  [sessions].[GetSessionByRefreshToken] "; } }
      public override int SchemaVersion { get { return 10489; } }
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
      /// Field-by-field copy: value fields are duplicated, while reference fields held by the base
      /// class point to the same objects in both instances.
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

            // The procedure does not look at RefreshTokenExpiration, so sessions whose refresh
            // token has expired are returned as well.
            var command = @"CREATE PROCEDURE [sessions].[GetSessionByRefreshToken]
@RefreshToken char(88)
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.Sessions WHERE (RefreshToken = @RefreshToken);
END;";



            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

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
