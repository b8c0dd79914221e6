/*
 * Registers schema step 15065, which rewrites GetNextSystemToDoManualBackup so that concurrent
 * callers each claim a different pending request of RequestType 0. After a connection check,
 * ApplyUpdate runs the ALTER script synchronously and returns its success as a bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15065 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      { get { return "Update the store procedure [backupRequests.GetNextSystemToDoManualBackup] "; } }

      public override int SchemaVersion
      { get { return 15065; } }

      private DateTime _ReleaseDateTime = DateTime.MinValue;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 7);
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

          
            // Within one transaction, the procedure takes the first Status 1 row, returns it, and
            // marks it Status 2. UPDLOCK holds that row until COMMIT so no other caller can claim
            // it, and READPAST makes concurrent callers skip locked rows instead of waiting.
            // XACT_ABORT rolls back the whole transaction on any runtime error. With nothing
            // pending, @ID becomes NULL, the select returns an empty set, and the update touches
            // no row.
            string script = @"ALTER PROCEDURE [backupRequests].[GetNextSystemToDoManualBackup]
AS    
BEGIN
    SET NOCOUNT OFF;
   DECLARE @ID as int = 0;
   SET XACT_ABORT ON;
   BEGIN TRANSACTION;
SET @ID = (select TOP 1 BackupRequestID FROM dbo.BackupRequests WITH (UPDLOCK, READPAST) Where Status = 1 And RequestType = 0)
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
