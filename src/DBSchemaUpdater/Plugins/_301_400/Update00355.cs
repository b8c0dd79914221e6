using System;
using DBSchemaUpdaterCommon;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
   /// <summary>
   /// Schema update 355 creates systems.UpdateExportingVersion, which writes the export username,
   /// version and time into Systems. It matches rows on both ID and IDInstallation, so with the
   /// default 0 for either parameter it only touches rows whose key really is 0.
   /// </summary>
   public class Update00355 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      // Propery private to cache the ID of the update
      private Guid _Guid;

      // Propery private to cache the release date of the update
      private DateTime _ReleaseDateTime;

      // Unique identifier of this database update
      public override Guid ID
      {
         // The ID is derived from the type name, so it must stay the same as long as this update
         // may already be recorded as applied.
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
            return "Create new stored procedure UpdateExportingVersion";
         }
      }

      // Version of the database in which this update was inserted
      public override Int32 SchemaVersion
      {
         get
         {
            // Returns the version of the database in which this update was inserted
            return 355;
         }
      }

      // Release date and time ( hour and minute is optional ) of this database update
      public override DateTime ReleaseDateTime
      {
         // The date is cached on first read, with the default DateTime value meaning not yet set.
         get
         {
            // If the private property to cache the release date and time is default
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2014, 10, 13); // Assign the value of the release date and time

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
              "CREATE PROCEDURE [systems].[UpdateExportingVersion]\r\n" +
"@ID int = 0,\r\n" +
"@IDInstallation int = 0,\r\n" +
"@ExportingInfo_CMX_Username char(50),\r\n" +
"@ExportingInfo_CMX_Version int = 0,\r\n" +
"@ExportingInfo_CMX_DateTime SmallDateTime\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT ON;\r\n" +
"   UPDATE Systems \r\n" +
"    SET ExportingInfo_CMX_Username = @ExportingInfo_CMX_Username, ExportingInfo_CMX_Version = @ExportingInfo_CMX_Version, ExportingInfo_CMX_DateTime = @ExportingInfo_CMX_DateTime \r\n" +
"    WHERE ID = @ID AND IDInstallation = @IDInstallation;\r\n" +
"END;");

            // CREATE PROCEDURE fails if the procedure already exists, so running this a second
            // time returns false instead of overwriting it.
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
