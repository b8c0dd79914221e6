/*
 * Rebuilds the unique clustered index on dbo.Cylinders so its key covers IDInstallation, IDSystem,
 * ID, Deleted and AccessesOffset, as schema step 10888. The base-class members and the explicit
 * interface members carry its identity, release date and applied state. ApplyUpdate sends the SQL
 * on the given connection and reports success as a bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10888 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Computed on first read from the full type name and cached in _Guid; default(Guid) marks it
      /// as not yet computed, so renaming or moving the class changes the input.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); } return _Guid; } }
      public override string Description
      {
         get
         {
            return "Alter index on cylinders  Cylinders_IND_IDInstallation_IDSystem_ID   add   AccessesOffset " ;
         }
      }
      public override int SchemaVersion
      {
         get
         {
            return 10888;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 4, 28);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
      bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The drop must come first because the new index reuses the same name; adding
            // AccessesOffset to the key only widens it, so rows that were unique before stay
            // unique.
            string cmd = @"  DROP INDEX [Cylinders_IND_IDInstallation_IDSystem_ID] ON [dbo].[Cylinders] ;
CREATE UNIQUE CLUSTERED INDEX [Cylinders_IND_IDInstallation_IDSystem_ID] ON [dbo].[Cylinders]
(
   [IDInstallation] ASC,
   [IDSystem] ASC,
   [ID] ASC,
   [Deleted] ASC,
   [AccessesOffset] ASC
)   ;";

            var tskExecution = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            tskExecution.Wait();

            return tskExecution.Result;
         }

         catch
         {
            // Any exception, including the one Wait throws when the command task faults, ends as
            // false instead of propagating.
            return false;
         }
      }
   }
}
