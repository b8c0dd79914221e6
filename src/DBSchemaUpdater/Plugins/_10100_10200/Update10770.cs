using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
   /// <summary>
   /// Replaces the UserRights index with a unique clustered index on (IDUser, IDInstallation).
   /// </summary>
   public class Update10770: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

      public override string Description => "Modify [UserRights_IND_IDUser_IDInstallation] ON [dbo].[UserRights] make it clustered. ";

      public override int SchemaVersion => 10770;
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 3, 29) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      /// <summary>
      /// Returns false if the connection is not ready, if the index is missing, or if duplicate key
      /// pairs block the unique create.
      /// </summary>
      public override bool ApplyUpdate(object connection) {
         try {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
               return false;
            }
            // Both statements go in one batch, and the drop has to run before the create because
            // they share the index name. A table can hold only one clustered index, so this fails
            // if another clustered index already exists.
            string sqlCommand = "  DROP INDEX [UserRights_IND_IDUser_IDInstallation] ON [dbo].[UserRights]\r\n" +
                                ";\r\n" +
                                "CREATE UNIQUE CLUSTERED INDEX [UserRights_IND_IDUser_IDInstallation] ON [dbo].[UserRights]\r\n" +
                                "( [IDUser] ASC, [IDInstallation] ASC )\r\n" +
                                "  ;";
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
