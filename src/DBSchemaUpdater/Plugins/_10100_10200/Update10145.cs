/*
 * Runs one DROP statement as schema step 10145 and reports the outcome as a bool. ApplyUpdate
 * checks that the connection can take a command, sends the script through
 * DatabaseUtils.ExecuteNonQuery, blocks until the task finishes and returns its result. An unready
 * connection or any exception ends in false. The ID, description, version and release date only
 * describe the step; they take no part in the update itself.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using CustomExceptions;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// First half of moving UpdateCYMENEXPadding: this step drops the [adminTool] procedure, and 10146
   /// recreates it under [configuration].
   /// </summary>
   public class Update10145 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {      
      #region "IDatabaseUpdatePlugin Members" 
      
      Guid _Guid;
      /// <summary>
      /// Built on first read from this.GetType().ToString(), the namespace-qualified class name,
      /// and then cached. Renaming the class or moving it to another namespace therefore changes
      /// the ID.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Rename stored procedure UpdateCYMENEXPadding from [adminTool] to [configuration]- Step 1";
         }
      }

      public override int SchemaVersion
      {
         get { return 10145; }
      }

      DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 8, 5);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();         
      }
      
      #endregion
      #region Update database
      
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               string sqlScript = "DROP PROCEDURE [adminTool].[UpdateCYMENEXPadding];";
               Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlScript);
               task.Wait();              
               // Wait throws if the task faults. That exception lands in the empty catch, so the
               // method returns false instead of a result.
               return task.Result;      
            }
         } 
         catch
         {
         }
         return false; 
      }

      #endregion Update database
   }
}
