/*
 * Registers schema step 15061, which creates a stored procedure that reports whether a pending
 * automatic backup request exists for a given CYMENEX value. The runner reads ID, SchemaVersion
 * and ReleaseDateTime as metadata and calls ApplyUpdate with a connection. ApplyUpdate checks that
 * the connection is ready, runs the CREATE script synchronously, and turns any failure into false.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15061 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Members & Properties
      /// <summary>
      /// Guid.Empty marks "not computed yet": the ID getter fills it on the first read and returns
      /// the cached value after that.
      /// </summary>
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
      { get { return "CREATE PROCEDURE [backupRequests].[ExistsAutomaticBackupRequestByCYMENEX]"; } }

      public override int SchemaVersion
      { get { return 15061; } }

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
         // MemberwiseClone makes a shallow copy, so the clone keeps whatever ID and release date
         // were already cached in the original.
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


            // The procedure returns 1 when a request with this CYMENEX, RequestType 1 and Status 1
            // exists, and 0 otherwise. The default empty @CYMENEX compares equal to all-blank stored
            // values because char comparison ignores trailing spaces.
            string script = @"CREATE PROCEDURE [backupRequests].[ExistsAutomaticBackupRequestByCYMENEX]
    @CYMENEX char(15) = ''
AS
BEGIN
   SET NOCOUNT OFF;
   IF EXISTS(SELECT TOP 1 1 from dbo.BackupRequests where 
      (CYMENEX = @CYMENEX) AND (RequestType = 1) AND (Status = 1))   
      SELECT 1
   ELSE
      SELECT 0
   
END;";

            Task<bool> taskUpdate = DatabaseUtils.ExecuteNonQuery(connection, script);
            // Wait blocks the calling thread until the script finishes. If the task faults, the
            // exception surfaces here and lands in the catch.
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
