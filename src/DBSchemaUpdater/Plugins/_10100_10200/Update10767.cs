/*
 * Turns the InstallationCounters_IND_IDInstallation index on dbo.InstallationCounters into a
 * unique clustered index on IDInstallation. ApplyUpdate verifies the connection, executes the
 * drop-and-create batch, blocks for completion and returns true only if the helper reports
 * success.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10767: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Cached the first time it is read.
      /// </summary>
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "Modify [InstallationCounters_IND_IDInstallation] ON [dbo].[InstallationCounters]  make it clustered";

      public override int SchemaVersion => 10767;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            // Returns false early if the connection cannot run a command yet.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // Because IDInstallation alone is the unique key, the table may hold at most one row
            // per installation. If two rows exist for installation 3, for example, the CREATE
            // fails. DROP also fails if the index is already gone, so this update runs once.
            string sqlCommand = "  DROP INDEX [InstallationCounters_IND_IDInstallation] ON [dbo].[InstallationCounters]\r\n" +
                                " ;\r\n" +
                                "CREATE UNIQUE CLUSTERED INDEX [InstallationCounters_IND_IDInstallation] ON [dbo].[InstallationCounters] ( [IDInstallation] ASC )" +
                                "  ;";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Blocks until done; a thrown failure goes to the catch.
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
