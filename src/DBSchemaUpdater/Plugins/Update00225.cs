/*
 * Redefines the procedure that seeds the Counters table so that its single insert also starts the
 * bootloader and firmware counters. ApplyUpdate checks the connection, sends the ALTER statement
 * through DatabaseUtils.ExecuteNonQuery, waits for it, and returns false on any exception. The
 * identifier and release date are cached on first read.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Utilities;


namespace DBSchemaUpdater.Plugins {
   public class Update00225: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      public override Guid ID {
         get {
            if (this._Guid == default(Guid))
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return this._Guid;
         }
      }
      private DateTime _ReleaseDateTime;

      public override string Description {
         get { return "Add Bootloaders and Firmwares in to the initial counters creation stored procedure"; }
      }

      public override int SchemaVersion {
         get { return 225; }
      }

      public override DateTime ReleaseDateTime {
         get {
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2014, 08, 12);
            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }


      /// <summary>
      /// True only when the readiness check passes and the execution task reports true.
      /// </summary>
      public override bool ApplyUpdate(Object connection) {
         try {
            if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;


            // ALTER needs the procedure to exist already. The new body inserts one row with all
            // five counters set to 1 and makes no existence check, so each run of the procedure
            // adds another row.
            string sql = String.Format(
@"ALTER PROCEDURE [adminTool].[SetInitialCounters]
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Counters (NextIDInstallation, NextIDUser, NextIDDownloader, NextIDBootloader, NextIDFirmware) VALUES (1, 1, 1, 1, 1)
END;");

            // The call is awaited synchronously, so the update has finished before ApplyUpdate
            // returns.
            Task<bool> updateTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            updateTask.Wait();
            return updateTask.Result;
         } catch {
            return false;
         }
      }
   }
}
