/*
 * Creates the remotePDs database schema, owned by dbo, as schema step 115. The RemotePDs insert
 * procedure created in step 119 lives in this schema, so this step has to run first. Like the
 * other plugins, it caches its ID and date and runs a single blocking command.
 */
namespace DBSchemaUpdater.Plugins
{
   using DBSchemaUpdater.Utils.Misc;

   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities.AdminTool;

   public class Update00115 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Create schema [remotePDs]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 115;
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

      /// <summary>
      /// The clone is a shallow field copy of this instance.
      /// </summary>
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
            // CREATE SCHEMA has to be the only statement in its batch, so it is sent as a command
            // of its own. No table name is substituted, so a plain literal is enough. A second run
            // fails because the schema already exists, and the catch turns that into false.
            string command = @"CREATE SCHEMA [remotePDs] AUTHORIZATION [dbo];";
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
