using System;
using DBSchemaUpdaterCommon;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
   /// <summary>
   /// Schema update 347 drops the AppliedByUsername column from the schema update tracking table.
   /// Unlike the other updates, the table name is resolved through GetDBTableName and not written
   /// into the SQL.
   /// </summary>
   public class Update00347 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      // Propery private to cache the ID of the update
      private Guid _Guid;

      // Propery private to cache the release date of the update
      private DateTime _ReleaseDateTime;

      // Unique identifier of this database update
      public override Guid ID
      {
         // The GUID is computed once from the type name and cached. It identifies this update in
         // the tracking table this update itself modifies.
         get
         {
            // If the private property to cache the ID isn't asigned yet
            if (this._Guid == default(Guid))
               // Assign the private property to cache the ID with the ID of the update ( a unique ID based in the type of the database update )
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

            // Returns the private property to cache the ID with the ID of the update
            return this._Guid;
         }
      }

      // Description of this database update
      public override string Description
      {
         get
         {
            // Returns the description of this database update
            return "Remove the AppliedByUsername field as int in the DBSchemaUpdates table";
         }
      }

      // Version of the database in which this update was inserted
      public override Int32 SchemaVersion
      {
         get
         {
            // Returns the version of the database in which this update was inserted
            return 347;
         }
      }

      // Release date and time ( hour and minute is optional ) of this database update
      public override DateTime ReleaseDateTime
      {
         // Updates 346 to 348 share this date, and SchemaVersion is what separates them.
         get
         {
            // If the private property to cache the release date and time is default
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2014, 10, 7); // Assign the value of the release date and time

            // Returns the release date and time of this database update
            return this._ReleaseDateTime;
         }
      }

      // Method to clone this database update
      public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         // Makes the clone and cast it to a Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
         var clone = (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
         // Return the cloned object and casted to a Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
         return clone;
      }

      // Method with the action of this database update
      public override Boolean ApplyUpdate(Object connection)
      {
         // Initialize return value
         Boolean res = false;

         // Envelop the update in a try catch to handle the exceptions
         try
         {
            // If the connection isn't ready
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               // Just exit with the return value as false (error)
               return res;

            // Creates the command string with the action of the database update
            String commandString = String.Format(
            "ALTER TABLE {0} DROP COLUMN AppliedByUsername;",


            DatabaseUtils.GetDBTableName("DBSchemaUpdates"));

            // Dropping the column deletes its data permanently. If the column is already gone, the
            // command throws and the result is false.
            Task<Boolean> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, commandString);
            executeNonQueryTask.Wait();
            res = executeNonQueryTask.Result;
         }
         // Catch block of the error handler that catches any type of error
         catch
         {
            // Return the value as false ( error )
            return false;
         }

         // Return 
         return res;
      }

   }
}
