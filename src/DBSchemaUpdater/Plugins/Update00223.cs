/*
 * Installs a stored procedure that counts the Firmwares rows of one firmware type, leaving out
 * rows flagged Deleted. ApplyUpdate checks the connection, runs the CREATE statement through
 * DatabaseUtils.ExecuteNonQuery, and waits for it, returning false on any exception. The
 * identifier and release date are cached after first use.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins {
   public class Update00223 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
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
         get { return "create procedure firmwares.CountFirmwaresByType"; }
      }

      public override int SchemaVersion {
         get { return 223; }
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
      /// Success is whatever boolean the execution task yields; an exception from the readiness
      /// check, Format or Wait becomes false.
      /// </summary>
      public override bool ApplyUpdate(Object connection) {
         try {
            if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;


            // With no argument, @FirmwareType falls back to 0. The procedure returns a single row
            // and column, which is 0 when nothing matches.
            string sql = String.Format(
@"CREATE PROCEDURE [firmwares].[CountFirmwaresByType]
   @FirmwareType int = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT COUNT(*) FROM dbo.Firmwares WHERE (FirmwareType = @FirmwareType) AND (Deleted = 0)
END;");

            // Blocking here keeps ApplyUpdate synchronous for its caller.
            Task<bool> updateTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            updateTask.Wait();
            return updateTask.Result;
         } catch {
            return false;
         }
      }
   }
}
