/*
 * Drops SystemCounters_IND_IDInstallation_IDSystem on dbo.SystemCounters and recreates it as a
 * unique nonclustered index on (IDInstallation, IDSystem). Update10771 later drops this same index
 * again and recreates it clustered. ApplyUpdate follows the usual sequence: readiness check, one
 * batch, blocking wait, bool result.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10769: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Cached after it is first computed.
      /// </summary>
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "Modify [SystemCounters_IND_IDInstallation_IDSystem] ON [dbo].[SystemCounters] make it clustered. ";

      public override int SchemaVersion => 10769;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            // Returns false when the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // The recreated index is NONCLUSTERED, so the table's storage order does not change.
            // Uniqueness still applies: two rows for installation 1 with system 4 would make
            // CREATE fail. The index must exist for DROP to succeed, which also makes this update
            // fail on a second run.
            string sqlCommand = "  DROP INDEX [SystemCounters_IND_IDInstallation_IDSystem] ON [dbo].[SystemCounters]\r\n" +
                                ";\r\n" +
                                "CREATE UNIQUE NONCLUSTERED INDEX [SystemCounters_IND_IDInstallation_IDSystem] ON [dbo].[SystemCounters]\r\n" +
                                "( [IDInstallation] ASC, [IDSystem] ASC )\r\n" +
                                "\r\n" +
                                "  ;";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Blocks until the batch finishes and then returns its reported success.
            task.Wait();
            return task.Result;
         } catch (Exception) {
            return false;
         }
      }
      /// <summary>
      /// Forwards to the base class so interface and base callers share one state.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
   }
}
