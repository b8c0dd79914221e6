using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15006 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            // The cached ID depends only on the runtime type name, so every instance of this class
            // passes the same input.
            if (_Guid == default(Guid))
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

            return _Guid;
         }
      }

      public override string Description => "Create ID Index for BackupRequests";

      public override int SchemaVersion => 15006;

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

            // A clustered index sets the physical order of the table's rows by BackupRequestID,
            // and a table can have only one. Because the index is unique, creating it fails if
            // duplicate IDs already exist, and later inserts with a repeated ID are rejected.
            string commandText = "CREATE UNIQUE CLUSTERED INDEX [BackupRequests_IND_BackupRequestID] ON [dbo].[BackupRequests]\r\n" +
               "(\r\n" +
               "   [BackupRequestID] ASC\r\n" +
               ");";

            Task<bool> infoTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
            // A faulted task makes Wait throw, and the catch returns false.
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
