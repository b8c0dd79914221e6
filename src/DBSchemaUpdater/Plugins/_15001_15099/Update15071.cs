using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   /// <summary>
   /// Upgrade step 15071 adds the matching claim procedure for automatic backups (RequestType 1).
   /// </summary>
   public class Update15071 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      { get { return "CREATE PROCEDURE [backupRequests].[GetNextSystemToDoAutomaticBackup]"; } }

      public override int SchemaVersion
      { get { return 15071; } }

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


            // The pattern is the same as the restore claim: pick one request with Status 1, return
            // its row, then set Status 2. When none is pending, an empty result set comes back.
            // The select and update run in one transaction, and the select locks the row it picks.
            string script = @"CREATE PROCEDURE [backupRequests].[GetNextSystemToDoAutomaticBackup]
AS    
BEGIN
    SET NOCOUNT OFF;
   DECLARE @ID as int = 0;
   BEGIN TRAN;
SET @ID = (select TOP 1 BackupRequestID FROM dbo.BackupRequests WITH (UPDLOCK, READPAST, ROWLOCK) Where Status = 1 And RequestType = 1)
select * FROM dbo.BackupRequests Where BackupRequestID = @ID
    Update dbo.BackupRequests set Status=2 where BackupRequestID = @ID
   COMMIT TRAN;
   END;";

            // CREATE fails on rerun, so a repeated apply reports false.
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
