/*
 * Schema update 10492 replaces the body of [users].[SetUserDeletedByID] with ALTER PROCEDURE. The
 * user is marked deleted rather than removed, its RecordVersion is incremented, and the new
 * version is passed back through an OUTPUT parameter. ALTER fails when the procedure does not
 * exist, so it must already be present. ApplyUpdate reports the outcome as a bool.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10492:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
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
      public override string Description { get { return @"Delete User Record Version. Alter stor proc  [sessions].[SetUserDeletedByID] "; } }
      public override int SchemaVersion { get { return 10492; } }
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

            // The UPDATE's OUTPUT clause copies the post-increment RecordVersion into @TempTable,
            // and the SELECT then reads it into @NewRecordVersion. Example: a user at version 4
            // becomes Deleted = 1 with version 5, and 5 is returned. When no user matches,
            // @TempTable stays empty, the SELECT assigns nothing, and @NewRecordVersion keeps the
            // value it had on entry.
            var command = @"ALTER PROCEDURE [users].[SetUserDeletedByID] 
   @IDInstallation int,
    @IDUser int,
    @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE Users SET 
         Deleted = 1, 
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE IDInstallation = @IDInstallation AND ID = @IDUser

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END ;";



            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

            // Blocking wait; exceptions reach the catch as AggregateException.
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
