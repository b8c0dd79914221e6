/*
 * Schema update 10493 redefines [users].[GetUsersRangeByInstallation] to return one page of an
 * installation's non-deleted users, ordered by UserType before ID. The total count comes back in
 * an OUTPUT parameter. ApplyUpdate runs the ALTER batch and returns false instead of throwing when
 * anything fails.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10493:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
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
      public override string Description { get { return @"Change stored procedure [users].[GetUsersRangeByInstallation] to sort byte usertype"; } }
      public override int SchemaVersion { get { return 10493; } }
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

            // @RangeFrom and @RangeTo are 1-based and inclusive: OFFSET skips @RangeFrom - 1 rows
            // and FETCH takes @RangeTo - @RangeFrom + 1. Example: 11 to 20 skips 10 rows and
            // returns 10. SQL Server rejects a negative OFFSET and a FETCH count below 1, so
            // @RangeFrom must be at least 1 and @RangeTo at least @RangeFrom; the defaults of 0
            // fail. @Total counts the same filtered rows without paging.
            var command = @"ALTER PROCEDURE [users].[GetUsersRangeByInstallation] 
   @IDInstallation int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM Users WHERE IDInstallation = @IDInstallation and Deleted = 0 ORDER BY IDInstallation, UserType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Users WHERE IDInstallation = @IDInstallation and Deleted = 0 );
END;";



            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

            // Waits synchronously, and a fault becomes false through the catch.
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
