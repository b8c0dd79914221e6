using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15003 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            // The ID comes from GetType(), the runtime type, so a subclass of this plugin would
            // pass a different name.
            if (_Guid == default(Guid))
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

            return _Guid;
         }
      }

      public override string Description => "Create the schema backupsInfo";

      public override int SchemaVersion => 15003;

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
      /// MemberwiseClone copies fields shallowly, so the clone keeps the cached _Guid and
      /// _ReleaseDateTime. Because it is declared new, a call through a base class reference does
      /// not reach it.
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

            // CREATE SCHEMA must be the only statement in its batch, and this command is. It fails
            // on a database where the schema already exists.
            string commandText = @"CREATE SCHEMA [backupsInfo];";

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
