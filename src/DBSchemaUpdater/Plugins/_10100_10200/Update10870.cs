/*
 * Schema update plugin that drops the index
 * KeyAccesses_IND_IDInstallation_IDSystem_KeyType_ID_Block from the KeyAccesses table in one
 * synchronous command and reports success as a bool.
 */
using System;
using System.Reflection;
using CustomExceptions;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Interfaces;
using Utilities;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10870 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is derived once from the type name and cached, so repeated reads on an
            // instance return the same value.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());            
            return _Guid;
         }
      }

      public override String Description
      {
         get { return "Delete the index of the KeyAccesses that handles the block"; }
      }

      public override int SchemaVersion
      {
         get { return 10870; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 21);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }

      [Obfuscation(Feature = "renaming", Exclude = true)]
      public override bool ApplyUpdate(object connection)
      {
         try
         {
         if (!connection.IsConnectionReadyForExecuteACommand())
            return false;

         // DROP INDEX raises an error if the index is absent, so a second run returns false
         // through the catch. Update10872 later creates an index with the same name minus the
         // _Block suffix on the same table.
         String Command =
            "DROP INDEX [KeyAccesses_IND_IDInstallation_IDSystem_KeyType_ID_Block] ON KeyAccesses;";

         var commandTask = connection.ExecuteNonQuery(Command);
         commandTask.Wait();

         // The task's bool result is passed straight back as the plugin's outcome.
         return commandTask.Result;
         }
         catch
         {
            return false;
         }
      } //ApplyUpdate      
   } //Update10870
} //DBSchemaUpdater.Plugins._10100_10200
