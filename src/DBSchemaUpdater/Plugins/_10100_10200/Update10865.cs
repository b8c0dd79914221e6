/*
 * Adds an integer Flags column to the Sessions table as one schema-update step. It uses the same
 * lazily cached ID and ReleaseDateTime and the same check, execute, wait and catch flow in
 * ApplyUpdate as the other update plugins in this folder.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10865: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      /// <summary>
      /// Built on first read from the type's full name through GuidUtils.Create and then kept in
      /// _Guid for later reads.
      /// </summary>
      public override Guid ID 
      { 
         get 
         {
            if (_Guid == default(Guid))
            {
               _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(
                                                  DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;                                      
         }
      }

      private DateTime _ReleaseDateTime;

      public override string Description { get { return "Add a Flags field to the Sessions table"; } }
      
      public override int SchemaVersion { get { return 10865; } }

      public override DateTime ReleaseDateTime 
      { 
         get 
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 04, 20);            
            }
            return _ReleaseDateTime;
         }
      }

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // A connection that is not ready returns false without sending any script.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // NOT NULL together with DEFAULT(0) lets SQL Server add the column to a table that
            // already holds rows, and each existing row is filled with 0.
            string Script = @"ALTER TABLE Sessions Add Flags Int Not Null Default(0);";
            
            Task<bool> TaskApplyUpdateDB = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
            TaskApplyUpdateDB.Wait();

            return TaskApplyUpdateDB.Result;
         }
         catch
         {
            // Any exception, including the AggregateException that Wait throws for a faulted task,
            // is reported as a failed update.
            return false;
         }
      }
   }
}
