/*
 * Installs a stored procedure that deletes the Firmwares rows matching both an installation ID and
 * a firmware ID. ApplyUpdate checks the connection, runs the CREATE statement synchronously
 * through DatabaseUtils.ExecuteNonQuery, and maps any exception to false. The ID and release date
 * are built lazily and cached.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins {
   public class Update00222 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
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
         get { return "Create Stored Procedure [firmwares].[DeleteFirmware]"; }
      }

      public override int SchemaVersion {
         get { return 222; }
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
      /// Returns false without touching the database when the connection is not ready, and also
      /// when anything below throws.
      /// </summary>
      public override bool ApplyUpdate(Object connection) {
         try {
            if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;


            // Both keys are required. If no row matches, the DELETE simply affects nothing and
            // raises no error.
            string sql = String.Format(
@"CREATE PROCEDURE [firmwares].[DeleteFirmware]
   @IDInstallation int,
   @ID int
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM Firmwares WHERE (IDInstallation = @IDInstallation AND ID = @ID)
END;");

            // Result is read only after Wait returns, so it never blocks a second time.
            Task<bool> updateTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            updateTask.Wait();
            return updateTask.Result;
         } catch {
            return false;
         }
      }
   }
}
