/*
 * Schema step 10653 adds a RecordVersion column to the CKeys table through a single ALTER TABLE
 * command. ID and ReleaseDateTime are cached in the private fields on first read, and ApplyUpdate
 * reports success or failure as a bool, turning exceptions into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   /// <summary>
   /// Schema step 10653: adds a per-row version counter to CKeys, which steps 10654 to 10657 rely
   /// on.
   /// </summary>
   public class Update10653 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Computed only while the field still holds default(Guid), then reused.
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(
                  GuidUtils.DnsNamespace, 
                  this.GetType()
                  .ToString()
                  );
            }

            return this._Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Add the RecordVersion field to the C-KEys";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10653;
         }
      }


      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2016, 2, 24);
            }

            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(
         object connection
      )
      {
         try
         {
            // Nothing is sent unless the connection is ready for a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // NOT NULL with a default fills existing rows with 1, so adding the column succeeds on
            // a non-empty table.
            String SQLCommand = "ALTER TABLE CKeys Add RecordVersion Int Not Null Default 1;";

            // The ALTER fails if CKeys already has a RecordVersion column. SQL Server stores the
            // default as a constraint with a generated name, and that constraint must be dropped
            // before the column itself can be dropped.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Any exception from the command or the wait becomes false.
            return false;
         }
      }
   }
}
