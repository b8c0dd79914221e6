/*
 * Rebuilds the Reseller_IND_ID index on dbo.Resellers as a unique clustered index on ID.
 * ApplyUpdate drops the old index and creates the new one in a single batch, waits for it and
 * returns whether it succeeded.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10764: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "Modify [Reseller_IND_ID] ON [dbo].[Resellers]  make it clustered";

      public override int SchemaVersion => 10764;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      /// <summary>
      /// Shallow copy; cached fields are carried over.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // DROP INDEX fails if the index does not exist, so running this a second time fails.
            // The unique CREATE also fails if any two rows share an ID. It additionally fails if
            // the table already has a different clustered index, since a table can have only one.
            string sqlCommand = "  DROP INDEX [Reseller_IND_ID] ON [dbo].[Resellers] " + ";\r\n" +
                                "\r\n" +
                                "CREATE UNIQUE CLUSTERED INDEX [Reseller_IND_ID] ON [dbo].[Resellers] " +
                                " ( [ID] ASC )" +
                                "  ;";
            // Blocks on the asynchronous helper; its bool result is returned directly.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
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
