/*
 * Adds two integer columns to the ElectronicKeys table as schema step 111. The plugin reports its
 * ID, description, version and release date through properties, and caches the ID and date after
 * the first read. ApplyUpdate checks that the connection is ready, sends one ALTER TABLE command,
 * blocks until it finishes and returns its bool outcome.
 */
namespace DBSchemaUpdater.Plugins
{
   using DBSchemaUpdater.Utils.Misc;

   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities.AdminTool;

   public class Update00111 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // default(Guid) marks the value as not yet computed. The ID is built from the runtime
            // type's full name, so a renamed class or a subclass gets a different ID.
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
            return "Alter table ElectronicKeys with [ProgrammingInfo_IDElectornicProductUsed] and [IDElectronicProductAssigned";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 111;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if(this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2014, 7, 27);
            }
            return this._ReleaseDateTime;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// This hides the base Clone rather than overriding it, so a call through a base-typed
      /// reference does not reach it.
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
            // NOT NULL with DEFAULT 0 fills every existing row with 0. If either column already
            // exists, the whole statement fails and the catch returns false.
            string command = string.Format(@"ALTER TABLE {0} ADD ProgrammingInfo_IDElectronicProductUsed int NOT NULL DEFAULT 0, IDElectronicProductAssigned int NOT NULL DEFAULT 0", DatabaseUtils.GetDBTableName("ElectronicKeys"));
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
