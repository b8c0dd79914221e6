/*
 * Registers schema step 15072, which rewrites GetNextSystemToRestoreBackup to claim one pending
 * request of RequestType 2 per call. The getters fill and cache the step's ID and release date on
 * first use. ApplyUpdate executes the ALTER script synchronously and reports the outcome as a
 * bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15072 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      { get { return "ALTER PROCEDURE [backupRequests].[GetNextSystemToRestoreBackup]"; } }

      public override int SchemaVersion
      { get { return 15072; } }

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


            // The locking select, the returning select and the Status 2 update share one
            // transaction. A row returned to one caller therefore stays locked against the others
            // until COMMIT, and READPAST moves them on to the next unlocked Status 1 row. If any
            // statement fails, XACT_ABORT ON rolls everything back and the request stays at Status
            // 1. If no request is pending, @ID is NULL and the caller gets an empty result set.
            string script = @"ALTER PROCEDURE [backupRequests].[GetNextSystemToRestoreBackup]
AS    
BEGIN
    SET NOCOUNT OFF;
   DECLARE @ID as int = 0;
   SET XACT_ABORT ON;
   BEGIN TRANSACTION;
SET @ID = (select TOP 1 BackupRequestID FROM dbo.BackupRequests WITH (UPDLOCK, READPAST) Where Status = 1 And RequestType = 2)
select * FROM dbo.BackupRequests Where BackupRequestID = @ID
    Update dbo.BackupRequests set Status=2 where BackupRequestID = @ID
   COMMIT TRANSACTION;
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
