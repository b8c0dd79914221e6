/*
 * Adds a non-unique index on installation and system to the RemotePDs table as schema step 118,
 * after the unique index of step 117. The table name comes from DatabaseUtils.GetDBTableName.
 * ApplyUpdate blocks until the command finishes and returns false when the connection is not ready
 * or the command throws.
 */
namespace DBSchemaUpdater.Plugins
{
   using DBSchemaUpdater.Utils.Misc;

   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities.AdminTool;

   public class Update00118 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Privates
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Properties
      public override Guid ID
      {
         get
         {
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return this._Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Creation of the RemotePDs index ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 118;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if(this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2014, 7, 28);
            }
            return this._ReleaseDateTime;
         }
      }

      #endregion

      #region Methods

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // The index is not unique, so several rows may share a pair, for example many rows
            // with installation 1 and system 2. Its two columns are also the leading columns of
            // step 117's unique key. A rerun fails because the index name already exists.
            string command = string.Format(@"CREATE NONCLUSTERED INDEX [RemotePD_IND_IDInstallation_IDSystem] ON {0} 
(
   [IDInstallation] ASC,
   [IDSystem] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];",
              DatabaseUtils.GetDBTableName("RemotePDs"));
            // The command is sent only once the readiness check has passed.
            var task = DatabaseUtils.ExecuteNonQuery(connection, command);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // swallow the exception. We are sure about this error... meaning we want to proceed...
            return false;
         }
      }
      #endregion
   }
}
