/*
 * Schema step 10659 drops two feature columns from the Firmwares table with a single ALTER TABLE
 * command. The step's ID and release date are computed into the private fields on first read.
 * ApplyUpdate checks the connection, waits for the command task and returns its result, with any
 * exception turned into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   /// <summary>
   /// Schema step 10659: removes two feature columns from Firmwares, ahead of step 10660, which
   /// rewrites the procedure that inserted into them.
   /// </summary>
   public class Update10659 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Computed once from the type's full name and cached.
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
            return "DROP Column Features_SupportSequenceLock, Features_SupportDelayLockOptions";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10659;
         }
      }


      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2016, 2, 25);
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
            // An unready connection ends the step before anything is dropped.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Both columns are dropped in one statement; if either column is missing, the whole
            // statement fails and the step returns false.
            String SQLCommand = "ALTER TABLE Firmwares DROP Column Features_SupportSequenceLock, Features_SupportDelayLockOptions;";

            // The drop discards the data held in both columns. SQL Server refuses to drop a column
            // that a default constraint, index or other constraint still depends on, so such
            // objects must be removed first.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Exceptions are reported as false.
            return false;
         }
      }
   }
}
