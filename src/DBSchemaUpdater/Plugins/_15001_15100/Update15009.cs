using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15009 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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

      public override string Description => "Create CYMENEX_BackupDateTime Index for BackupsInfo Table";

      public override int SchemaVersion => 15009;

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

      /// <summary>
      /// This hides the base Clone with a version typed to the plugin interface. The copy is
      /// shallow, so the cached fields come along.
      /// </summary>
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

            // BackupInfoID comes first, so a seek must start from that column. BackupDateTime is
            // ordered only within equal BackupInfoID values, so a filter on BackupDateTime alone
            // cannot seek this index.
            string commandText = "CREATE NONCLUSTERED INDEX [BackupsInfo_IND_ID_BackupDateTime] ON [dbo].[BackupsInfo]\r\n" +
               "(\r\n" +
               "   [BackupInfoID] ASC,\r\n" +
               "    [BackupDateTime] ASC\r\n" +
               ");";

            // The command text is fixed, so the connection is the only input from the caller.
            Task<bool> infoTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
            // A faulted task makes Wait throw, and the catch turns that into false.
            infoTask.Wait();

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
