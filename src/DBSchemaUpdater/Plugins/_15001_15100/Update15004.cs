using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15004 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// These explicit implementations forward to the base members, so both views of the plugin
      /// share one Applied and one AppliedDateTime.
      /// </summary>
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

      public override string Description => "Create the schema backupRequests";

      public override int SchemaVersion => 15004;

      private DateTime _ReleaseDateTime;

      public override DateTime ReleaseDateTime
      {
         get
         {
            // The release date is a fixed constant stored lazily. A default DateTime marks it as
            // not yet set.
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
            // If the connection is not ready, the method returns false before any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            string commandText = @"CREATE SCHEMA [backupRequests];";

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
