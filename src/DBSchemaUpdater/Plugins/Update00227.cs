/*
 * Removes the Nickname column from the KeyHolders table. ApplyUpdate checks the connection, builds
 * an ALTER TABLE statement using the table name from DatabaseUtils.GetDBTableName, runs it
 * synchronously through DatabaseUtils.ExecuteNonQuery, and returns false on any exception. The
 * identifier and release date are cached on first read.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins {
   public class Update00227: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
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
         get { return "Drop field Nickname from KeyHolders"; }
      }

      public override int SchemaVersion {
         get { return 227; }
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

            // The server rejects DROP COLUMN when Nickname is absent or still referenced by a
            // constraint or an index. The table name comes from GetDBTableName and is not
            // hard-coded.
            string sql = String.Format("ALTER TABLE {0} DROP COLUMN Nickname;", DatabaseUtils.GetDBTableName("KeyHolders"));

            // Blocking on the task gives a plain true or false to the caller.
            Task<bool> updateTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            updateTask.Wait();
            return updateTask.Result;
         } catch {
            return false;
         }
      }
   }
}
