/*
 * Registers schema step 15073, which creates a procedure that deletes automatic backup requests in
 * bulk. ApplyUpdate returns false when the connection is not ready. Otherwise it runs the CREATE
 * script and returns the bool from ExecuteNonQuery, with any exception also mapped to false.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15073 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Members & Properties
      private Guid _Guid = Guid.Empty;
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }
      public override string Description
      { get { return "CREATE PROCEDURE [backupRequests].[DeleteAllAutomaticBackupRequests]"; } }

      public override int SchemaVersion
      { get { return 15073; } }

      private DateTime _ReleaseDateTime = DateTime.MinValue;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 10);
            }
            return _ReleaseDateTime;
         }
      }



      #endregion

      public IDatabaseUpdatePlugin Clone()
      {
         // The copy keeps the cached ID, so the clone and the original report the same step.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         // Check the connection
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
            {
               return false;
            }


            // Every RequestType 1 row is deleted regardless of Status or CYMENEX. This includes
            // the pending (1) and claimed (2) requests that
            // DeleteCompletedAutomaticBackupRequestsByCYMENEX keeps. With NOCOUNT OFF, the caller
            // still receives the affected-row count.
            string script = @"CREATE PROCEDURE [backupRequests].[DeleteAllAutomaticBackupRequests]
AS    
BEGIN
    SET NOCOUNT OFF;
    Delete from BackupRequests where (RequestType = 1)
   END;";

            Task<bool> taskUpdate = DatabaseUtils.ExecuteNonQuery(connection, script);
            taskUpdate.Wait();

            return taskUpdate.Result;


         }
         catch
         {
            return false;
         }
      }

   }
}
