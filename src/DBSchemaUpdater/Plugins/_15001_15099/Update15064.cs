/*
 * Registers schema step 15064, which creates a procedure that deletes finished automatic backup
 * requests for one CYMENEX value. Lazy ID and release-date getters supply the step's metadata.
 * ApplyUpdate executes the CREATE script, waits for it, and reports success or failure as a bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15064 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      { get { return "CREATE PROCEDURE [backupRequests].[DeleteCompletedAutomaticBackupRequestsByCYMENEX]"; } }

      public override int SchemaVersion
      { get { return 15064; } }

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
         // The two cached fields hold a Guid and a DateTime, both value types, so the copy gets
         // its own values of them.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         // Check the connection
         try
         {
            // The readiness check runs before the script is built. A connection that fails it
            // makes the step return false without touching the database.
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
            {
               return false;
            }


            // Only rows with Status 3 or 4 and RequestType 1 are deleted, so pending (1) and
            // claimed (2) requests survive. CYMENEX is char(15), so shorter values are space-padded
            // and compare equal under SQL Server padding rules.
            string script = @"CREATE PROCEDURE [backupRequests].[DeleteCompletedAutomaticBackupRequestsByCYMENEX]
    @CYMENEX char(15) = ''
AS
BEGIN
   SET NOCOUNT OFF;
   
      Delete from BackupRequests where (Status = 3 OR Status = 4) AND (RequestType = 1) AND (CYMENEX = @CYMENEX)   
   
END;";

            Task<bool> taskUpdate = DatabaseUtils.ExecuteNonQuery(connection, script);
            taskUpdate.Wait();

            // The script uses CREATE, so rerunning this step on a database that already has the
            // procedure does not succeed. The caller sees either the bool from ExecuteNonQuery or
            // false from the catch.
            return taskUpdate.Result;


         }
         catch
         {
            return false;
         }
      }

   }
}
