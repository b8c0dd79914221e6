/*
 * Drops two indexes on dbo.MechanicalPositions and creates
 * MechanicalPositions_IND_IDInstallation_IDSystem_ID again as a unique clustered index on
 * (IDInstallation, IDSystem, ID). After this update the table has no index named
 * MechanicalPositions_IND_IDInstallation_IDSystem. The work is one blocking batch whose result
 * ApplyUpdate returns.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   public class Update10768: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Cached on first read from the type's full name.
      /// </summary>
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "Modify [MechanicalPositions_IND_IDInstallation_IDSystem_ID] ON [dbo].[MechanicalPositions]  make it clustered & drop MechanicalPositions_IND_IDInstallation_IDSystem  ";

      public override int SchemaVersion => 10768;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection) {
         try {
            // Unready connection: return false without sending SQL.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // The doubled semicolons only produce empty statements. Both DROPs must succeed, so
            // this update fails if either index is missing. The new key has three columns, so rows
            // may repeat an installation and system as long as their ID differs. For example, (1,
            // 2, 7) and (1, 2, 8) can coexist, but a second (1, 2, 7) makes CREATE fail.
            string sqlCommand = "  DROP INDEX [MechanicalPositions_IND_IDInstallation_IDSystem] ON [dbo].[MechanicalPositions] " + ";\r\n" +
                                ";\r\n" +
                                "DROP INDEX [MechanicalPositions_IND_IDInstallation_IDSystem_ID] ON [dbo].[MechanicalPositions];\r\n" +
                                ";\r\n" +
                                "CREATE UNIQUE CLUSTERED INDEX [MechanicalPositions_IND_IDInstallation_IDSystem_ID] ON [dbo].[MechanicalPositions]\r\n" +
                                "( [IDInstallation] ASC, [IDSystem] ASC, [ID] ASC )\r\n" +
                                "  ;";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Waits synchronously; a faulted task throws into the catch.
            task.Wait();
            return task.Result;
         } catch (Exception) {
            return false;
         }
      }
      /// <summary>
      /// Explicit interface members forward to the base class so both share one state.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
   }
}
