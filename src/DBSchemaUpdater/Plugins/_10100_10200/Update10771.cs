/*
 * Drops SystemCounters_IND_IDInstallation_IDSystem on dbo.SystemCounters and recreates it as a
 * unique clustered index on (IDInstallation, IDSystem). It relies on that index existing, as left
 * by Update10769. The update is one batch executed synchronously, with any failure reported as
 * false.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10771: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Lazily computed and cached in _Guid.
      /// </summary>
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "Modify [SystemCounters_IND_IDInstallation_IDSystem] ON [dbo].[SystemCounters] make it clustered. ";

      public override int SchemaVersion => 10771;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            // Returns false early if the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // CREATE fails if the table already has a different clustered index, because SQL
            // Server allows only one per table. It also fails if any installation-system pair
            // repeats, for example two rows for (1, 4). Clustering rewrites the table in
            // (IDInstallation, IDSystem) order.
            string sqlCommand = " DROP INDEX [SystemCounters_IND_IDInstallation_IDSystem] ON [dbo].[SystemCounters]\r\n" +
                                ";\r\n" +
                                "CREATE UNIQUE CLUSTERED INDEX [SystemCounters_IND_IDInstallation_IDSystem] ON [dbo].[SystemCounters] ( [IDInstallation] ASC, [IDSystem] ASC )\r\n" +
                                ";";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Wait rethrows task failures, which the catch then maps to false.
            task.Wait();
            return task.Result;
         } catch (Exception) {
            return false;
         }
      }
      /// <summary>
      /// Forwarding property that keeps the interface and base class in step.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
   }
}
