/*
 * Replaces the index CustomersForInstallation_IND_IDCustomer_IDInstallation on
 * dbo.CustomersForInstallation with a unique clustered index on (IDCustomer, IDInstallation). The
 * plugin checks the connection, runs one drop-then-create batch, waits for it and returns the
 * outcome.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10766: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Cached after the first computation from the type name.
      /// </summary>
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "Modify [CustomersForInstallation_IND_IDCustomer_IDInstallation] ON [dbo].[CustomersForInstallation]  make it clustered";

      public override int SchemaVersion => 10766;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      /// <summary>
      /// Returns a shallow copy typed as the plugin interface.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               // A connection that is not ready returns false.
               return false;
            }
            // The lone semicolon line separates the DROP and CREATE statements. The unique key is
            // the customer-installation pair, so linking the same customer to the same
            // installation twice makes CREATE fail. If the index does not exist, DROP fails and
            // the whole update reports false.
            string sqlCommand = "  DROP INDEX [CustomersForInstallation_IND_IDCustomer_IDInstallation] ON [dbo].[CustomersForInstallation]\r\n" +
                                ";\r\n" +
                                "CREATE UNIQUE CLUSTERED INDEX [CustomersForInstallation_IND_IDCustomer_IDInstallation] ON [dbo].[CustomersForInstallation] " +
                                " ( [IDCustomer] ASC, [IDInstallation] ASC )\r\n" +
                                "  ;";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Synchronous wait on the helper's task; its result becomes the return value.
            task.Wait();
            return task.Result;
         } catch (Exception) {
            return false;
         }
      }
      /// <summary>
      /// Forwarding properties that keep the interface and base class views in step.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
   }
}
