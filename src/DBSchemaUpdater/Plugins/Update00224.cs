/*
 * Installs a stored procedure that returns every non-deleted Firmwares row of one firmware type.
 * ApplyUpdate checks the connection, runs the CREATE statement through
 * DatabaseUtils.ExecuteNonQuery, and blocks on the task, returning false when anything throws. The
 * ID and release date are lazily built and cached.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins {
   public class Update00224 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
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
         get { return "create procedure firmwares.GetFirmwaresByType"; }
      }

      public override int SchemaVersion {
         get { return 224; }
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
      /// Returns false early when the connection cannot run a command.
      /// </summary>
      public override bool ApplyUpdate(Object connection) {
         try {
            if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;


            // SELECT * ties the result's columns to the table's current columns. A column dropped
            // later, for example, disappears from this result without the procedure changing.
            string sql = String.Format(
@"CREATE PROCEDURE [firmwares].[GetFirmwaresByType]
@FirmwareType int = 0
AS
BEGIN
SET NOCOUNT ON;
   SELECT * FROM dbo.Firmwares WHERE (FirmwareType = @FirmwareType) AND (Deleted = 0)
END;");

            // The task's boolean becomes the method's result once Wait returns.
            Task<bool> updateTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            updateTask.Wait();
            return updateTask.Result;
         } catch {
            return false;
         }
      }
   }
}
