/*
 * Registers schema step 15063, which creates a procedure that reports whether a pending automatic
 * backup request exists for an installation and system pair. ApplyUpdate checks the connection and
 * runs the script synchronously. It returns false both for a connection that is not ready and for
 * any exception.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15063 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      { get { return "CREATE PROCEDURE [backupRequests].[ExistsAutomaticBackupRequestByID]"; } }

      public override int SchemaVersion
      { get { return 15063; } }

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


            // The procedure returns a one-row result set rather than a return code: 1 when a
            // BackupRequests row matches both IDs with RequestType 1 and Status 1, otherwise 0.
            // With both parameters left at their default of 0, it looks for rows whose
            // SystemIDInstallation and SystemID are 0.
            string script = @"CREATE PROCEDURE [backupRequests].[ExistsAutomaticBackupRequestByID]
    @IDInstallation Int = 0,
    @IDSystem Int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   IF EXISTS(SELECT TOP 1 1 from dbo.BackupRequests where 
      (SystemIDInstallation = @IDInstallation) AND (SystemID = @IDSystem) AND (RequestType = 1) AND (Status = 1))   
      SELECT 1
   ELSE
      SELECT 0
   
END;";

            Task<bool> taskUpdate = DatabaseUtils.ExecuteNonQuery(connection, script);
            taskUpdate.Wait();

            return taskUpdate.Result;


         }
         catch
         {
            // The catch swallows the exception, so callers learn only that the step failed, not
            // why.
            return false;
         }
      }

   }
}
