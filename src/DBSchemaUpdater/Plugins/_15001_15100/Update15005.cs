using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15005 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      private Guid _Guid;

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

            return _Guid;
         }
      }

      public override string Description => "Add Backup information fields to the Systems table";

      public override int SchemaVersion => 15005;

      private DateTime _ReleaseDateTime;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 9, 23);

            return _ReleaseDateTime;
         }
      }

      public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
      }

      #region Public Methods
      /// <summary>
      /// Apply the schema version
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // One ALTER TABLE statement adds all three columns, so if any of them cannot be added,
            // none is. Running it again after success fails because the columns already exist.
            string commandText = "ALTER TABLE Systems ADD BackupInfo_LastBackupDateTime DateTime2(7), BackupInfo_LastFailedBackupAttemptDateTime DateTime2(7), \r\n" +
               "                BackupInfo_LastFailedBackupAttemptResultCode Int NOT NULL Default(0);";

            Task<bool> infoTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
            infoTask.Wait();

            // The task's bool is passed straight back as the step result.
            return infoTask.Result;
         }
         catch
         {
            return false;
         }
      }

      #endregion Public Methods
   }
}
