/*
 * Registers schema step 15067, which creates ClearBackupFlagsForSystem to switch off one flag bit
 * on every session working on a given system. ApplyUpdate checks the connection, runs the CREATE
 * script and waits. It returns false for a connection that is not ready or for any exception.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15067 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      { get { return "CREATE PROCEDURE [sessions].[ClearBackupFlagsForSystem]"; } }

      public override int SchemaVersion
      { get { return 15067; } }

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


            // Flags & 0xF7 keeps every bit of the low byte except 0x08; for example, Flags 0x0C
            // becomes 0x04. The WHERE clause limits the update to sessions whose
            // WorkingSystemIDSystem and WorkingSystemIDInstallation match and whose 0x08 bit is
            // set. Rows that are already clear are not rewritten, and the row count reflects only
            // actual changes.
            string script = @"CREATE PROCEDURE [sessions].[ClearBackupFlagsForSystem]
    @IDSystem int = 0,
    @IDInstallation int = 0
AS    
BEGIN
    SET NOCOUNT OFF;

    UPDATE dbo.Sessions set Flags = (Flags & 0xF7) where WorkingSystemIDSystem = @IDSystem and WorkingSystemIDInstallation = @IDInstallation  AND  ((Flags & 0x8 ) <> 0) 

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
