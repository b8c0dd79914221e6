/*
 * Removes the Nickname column from the Users table. ApplyUpdate checks the connection, builds an
 * ALTER TABLE statement with the table name from DatabaseUtils.GetDBTableName, runs it through
 * DatabaseUtils.ExecuteNonQuery, waits for it, and returns false on any exception. The identifier
 * and release date are cached after first use.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins {
   public class Update00228: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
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
         get { return "Drop field Nickname from Users"; }
      }

      public override int SchemaVersion {
         get { return 228; }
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


      public override bool ApplyUpdate(Object connection) {
         try {
            if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // DROP COLUMN fails on the server when Nickname is missing or something such as a
            // constraint or an index still depends on it. The Users table name is resolved through
            // GetDBTableName.
            string sql = String.Format("ALTER TABLE {0} DROP COLUMN Nickname;", DatabaseUtils.GetDBTableName("Users"));

            // Wait forces the column drop to complete before ApplyUpdate returns.
            Task<bool> updateTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            updateTask.Wait();
            return updateTask.Result;
         } catch {
            return false;
         }
      }
   }
}
