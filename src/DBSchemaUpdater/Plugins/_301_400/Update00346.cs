using System;
using DBSchemaUpdaterCommon;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
   public class Update00346 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      // Propery private to cache the ID of the update
      private Guid _Guid;

      // Propery private to cache the release date of the update
      private DateTime _ReleaseDateTime;

      // Unique identifier of this database update
      public override Guid ID
      {
         // The GUID is derived from the type name and cached after its first computation.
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
            return "Modify Stored Procedure [adminTool].[SetInstallationByID] ";
         }
      }

      // Version of the database in which this update was inserted
      public override Int32 SchemaVersion
      {
         get
         {
            // Returns the version of the database in which this update was inserted
            return 346;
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
              "ALTER PROCEDURE [adminTool].[SetInstallationByID] \r\n" +
"   @ID int = 0,\r\n" +
"   @Name char(30) = null,\r\n" +
"   @Notes varchar(MAX) = null,\r\n" +
"   @InstallationType tinyint = 0,\r\n" +
"    @AACompanyCode tinyint = 0,\r\n" +
"    @IsMaster bit = 0,\r\n" +
"    @IDReseller int = 0\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT ON;\r\n" +
"   IF NOT EXISTS (SELECT [ID] FROM dbo.Installations WHERE [ID] = @ID)\r\n" +
"      BEGIN         \r\n" +
"         INSERT INTO dbo.Installations(ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller) \r\n" +
"         VALUES (@ID, @Name, @Notes, @InstallationType, @AACompanyCode, @IsMaster, @IDReseller)                              \r\n" +
"      END\r\n" +
"   ELSE\r\n" +
"      BEGIN\r\n" +
"         UPDATE dbo.Installations SET\r\n" +
"         ID = @ID,\r\n" +
"         Name = @Name,\r\n" +
"         Notes = @Notes,\r\n" +
"         InstallationType = @InstallationType,\r\n" +
"            AACompanyCode = @AACompanyCode,\r\n" +
"            IsMaster = @IsMaster,\r\n" +
"            IDReseller = @IDReseller\r\n" +
"         WHERE ID = @ID\r\n" +
"      END\r\n" +
"END;");

            // ALTER fails if SetInstallationByID does not exist. Any failure, including one raised
            // through Wait, comes back as false and not as an exception.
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
