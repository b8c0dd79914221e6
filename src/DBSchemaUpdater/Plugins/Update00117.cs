/*
 * Adds a unique index over installation, system and ID to the RemotePDs table as schema step 117,
 * so step 116's table must already exist. The table name is looked up through
 * DatabaseUtils.GetDBTableName. The result of the blocking CREATE INDEX becomes the step's success
 * flag.
 */
namespace DBSchemaUpdater.Plugins
{
   using DBSchemaUpdater.Utils.Misc;

   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities.AdminTool;

   public class Update00117 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return 117;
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
            // With IGNORE_DUP_KEY OFF, an insert that repeats an (IDInstallation, IDSystem, ID)
            // triple fails instead of being skipped. Building the index also fails if such
            // duplicates are already stored. With DROP_EXISTING OFF, a rerun fails because the
            // index name is already taken.
            string command = string.Format(@"CREATE UNIQUE NONCLUSTERED INDEX [RemotePD_IND_IDInstallation_IDSystem_ID] ON {0} 
(
   [IDInstallation] ASC,
   [IDSystem] ASC,
   [ID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];",
              DatabaseUtils.GetDBTableName("RemotePDs"));
            // If the table is missing, the error surfaces through the task and the catch returns
            // false.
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
