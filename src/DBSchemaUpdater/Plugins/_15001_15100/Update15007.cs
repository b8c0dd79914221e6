using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15007 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            // The ID is built once per instance and reused on later reads.
            if (_Guid == default(Guid))
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

            return _Guid;
         }
      }

      public override string Description => "Create User and Installation Index for BackupRequests";

      public override int SchemaVersion => 15007;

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
         // The shallow copy carries every field value of the original, including the cached ID.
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
            // Without a ready connection, nothing is executed and the step reports false.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // Column order matters here. A seek on this index needs UserIDInstallation, alone or
            // together with UserID, while a filter on UserID alone cannot seek it. The index is
            // not unique, so repeated pairs are allowed.
            string commandText = "CREATE NONCLUSTERED INDEX [BackupRequest_IND_USERIDInstallation_USERID] ON [dbo].[BackupRequests]\r\n" +
               "(\r\n" +
               "   [UserIDInstallation] ASC,\r\n" +
               "   [UserID] ASC\r\n" +
               ");";

            Task<bool> infoTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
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
