/*
 * Drops the Customer_IND_ID_IDInstallation index on dbo.Customers and recreates it as a unique
 * clustered index on (ID, IDInstallation). The update runs as one blocking batch after a
 * connection readiness check, and any failure surfaces as false.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10765: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Lazily created and cached.
      /// </summary>
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "Modify [Customer_IND_ID_IDInstallation] ON [dbo].[Customers]  make it clustered";

      public override int SchemaVersion => 10765;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            // Stops with false when the connection is not ready to execute.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // Uniqueness applies to the pair: two rows with ID 5 are allowed only if their
            // IDInstallation values differ. CREATE fails on duplicate pairs, and so does DROP if
            // the index is absent. Creating a clustered index also reorders the table's storage by
            // these keys.
            string sqlCommand = "  DROP INDEX [Customer_IND_ID_IDInstallation] ON [dbo].[Customers] " + ";\r\n" +
                                "\r\n" +
                                "CREATE UNIQUE CLUSTERED INDEX [Customer_IND_ID_IDInstallation] ON [dbo].[Customers]\r\n" +
                                "( [ID] ASC,   [IDInstallation] ASC )\r\n" +
                                "  ;";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Wait rethrows a task failure, which the catch converts into false.
            task.Wait();
            return task.Result;
         } catch (Exception) {
            return false;
         }
      }
      /// <summary>
      /// Explicit interface members forward to the base class, so both views share one state.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
   }
}
