/*
 * Schema update plugin that creates a unique nonclustered index on KeyAccesses over
 * IDInstallation, IDSystem, KeyType and IDKey, run as one synchronous command whose outcome is
 * returned as a bool.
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
   public class Update10872 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());            
            return _Guid;
         }
      }

      public override String Description
      {
         get { return "Create the index for the KeyAccesses table"; }
      }

      public override int SchemaVersion
      {
         get { return 10872; }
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
         // No SQL runs unless the connection extension reports the connection ready.
         if (!connection.IsConnectionReadyForExecuteACommand())
            return false;

         // Because the index is unique, creation fails if existing rows repeat any combination of
         // the four columns or if an index of this name already exists; either error is caught and
         // reported as false. The key puts IDInstallation, IDSystem and KeyType first and IDKey
         // last, matching the filter and ORDER BY IDKey of the range procedure created in
         // Update10873.
         String Command =
            "CREATE UNIQUE NONCLUSTERED INDEX [KeyAccesses_IND_IDInstallation_IDSystem_KeyType_ID] ON [dbo].[KeyAccesses]\r\n" +
            "(\r\n" +
            "   [IDInstallation] ASC,\r\n" +
            "   [IDSystem] ASC,\r\n" +
            "   [KeyType] ASC,\r\n" +
            "   [IDKey] ASC   \r\n" +
            ");";

         var commandTask = connection.ExecuteNonQuery(Command);
         commandTask.Wait();

         return commandTask.Result;
         }
         catch
         {
            return false;
         }
      } //ApplyUpdate      
   } //Update10872
} //DBSchemaUpdater.Plugins._10100_10200
