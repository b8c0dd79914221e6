using System;
using DBSchemaUpdaterCommon;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
   /// <summary>
   /// Schema update 352 creates aaKeys.AssignInstallationToAAKey to set the IDInstallation of one
   /// key. It relies on update 348 having added that column.
   /// </summary>
   public class Update00352 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      // Propery private to cache the ID of the update
      private Guid _Guid;

      // Propery private to cache the release date of the update
      private DateTime _ReleaseDateTime;

      // Unique identifier of this database update
      public override Guid ID
      {
         // The GUID comes from the type name and is cached after its first computation.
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
            return "Create new stored procedure AssignInstallationToAAKey";
         }
      }

      // Version of the database in which this update was inserted
      public override Int32 SchemaVersion
      {
         get
         {
            // Returns the version of the database in which this update was inserted
            return 352;
         }
      }

      // Release date and time ( hour and minute is optional ) of this database update
      public override DateTime ReleaseDateTime
      {
         // Updates 349 to 352 share this date, so the date does not decide their order.
         // SchemaVersion is the field that distinguishes them.
         get
         {
            // If the private property to cache the release date and time is default
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2014, 10, 9); // Assign the value of the release date and time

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
              "CREATE PROCEDURE [aaKeys].[AssignInstallationToAAKey]\r\n" +
"@ID int = 0,\r\n" +
"@IDInstallation int = 0\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT ON;\r\n" +
"   UPDATE AAKeys SET IDInstallation = @IDInstallation WHERE ID = @ID\r\n" +
"END;");

            // If no AAKeys row has the given ID, the procedure's UPDATE changes nothing, and SET
            // NOCOUNT ON means no row count comes back. Creating the procedure a second time fails
            // and gives false.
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
