/*
 * Removes the EncryptionKeys table from the database with a single DROP TABLE statement.
 * ApplyUpdate sends it only on a ready connection, waits for it and returns whether it succeeded.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10772: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Computed once from the type name and then cached.
      /// </summary>
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "Drop table EncryptionKeys";

      public override int SchemaVersion => 10772;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      /// <summary>
      /// Returns a shallow copy of this plugin.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            // Returns false if the connection cannot execute yet.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // The table name is unqualified, so it resolves through the connection's default
            // schema. DROP TABLE removes every row along with the table, and nothing here keeps a
            // copy. It fails if the table does not exist or is referenced by a foreign key
            // constraint.
            string sqlCommand = " DROP TABLE EncryptionKeys;";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Waits for completion and returns the helper's result.
            task.Wait();
            return task.Result;
         } catch (Exception) {
            return false;
         }
      }
      bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
   }
}
