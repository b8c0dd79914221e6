using System;
using DBSchemaUpdaterCommon;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
   public class Update00350 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      // Propery private to cache the ID of the update
      private Guid _Guid;

      // Propery private to cache the release date of the update
      private DateTime _ReleaseDateTime;

      // Unique identifier of this database update
      public override Guid ID
      {
         // The ID is derived from the type name, so renaming or moving the class changes which
         // applied update it matches.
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
            return "Alter of the Stored Procedure [aaKeys].[UpdateAAKeyByID] ";
         }
      }

      // Version of the database in which this update was inserted
      public override Int32 SchemaVersion
      {
         get
         {
            // Returns the version of the database in which this update was inserted
            return 350;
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
              "ALTER PROCEDURE [aaKeys].[UpdateAAKeyByID]\r\n" +
   "   @ID int,\r\n" +
   "    @AACompanyCode tinyint,    \r\n" +
   "   @Name varchar(100), \r\n" +
   "    @Marking char(25), \r\n" +
   "    @AlternativeMarking char(25), \r\n" +
   "   @Notes Text,\r\n" +
   "   @AAKeyType tinyint,    \r\n" +
   "    @Deleted bit,\r\n" +
   "    @Pickmarked bit,    \r\n" +
   "    @CLIQIdentity_Group int,\r\n" +
   "    @CLIQIdentity_ID int,\r\n" +
   "    @ProgrammingInfo_Mode tinyint = 1,\r\n" +
   "    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',\r\n" +
   "    @ProgrammingInfo_SerialNumber int = 0,\r\n" +
   "    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n" +
   "    @IDElectronicProductAssigned int = 0,\r\n" +
   "    @IDInstallation int = 0,\r\n" +
   "    @PINTries int = 0,\r\n" +
   "    @PUKTries int = 0,\r\n" +
   "    @ProgrammingInfo_Hardware_CompVersion int,\r\n" +
   "    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',\r\n" +
   "    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',\r\n" +
   "    @ProgrammingInfo_Wafer_Lot char(6),\r\n" +
   "    @ProgrammingInfo_Wafer_Number int,\r\n" +
   "    @ProgrammingInfo_Wafer_CoordinateX int,\r\n" +
   "    @ProgrammingInfo_Wafer_CoordinateY int,\r\n" +
   "    @ProgrammingInfo_Options_AA varbinary(8),\r\n" +
   "    @ProgrammingInfo_Options_C varbinary(8),\r\n" +
   "    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,\r\n" +
   "    @ProgrammingInfo_Firmware_BoardFCode tinyint,\r\n" +
   "    @ProgrammingInfo_Firmware_BoardAACode tinyint,  \r\n" +
   "    @ProgrammingInfo_Firmware_BoardFlavorCode int,\r\n" +
   "    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,\r\n" +
   "    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,\r\n" +
   "    @ProgrammingInfo_Firmware_BoardStamp int\r\n" +
   "AS     \r\n" +
   "    SET NOCOUNT ON;\r\n" +
   "    UPDATE dbo.AAKeys SET \r\n" +
   "        AACompanyCode = @AACompanyCode,\r\n" +
   "        Name = @Name, \r\n" +
   "        Marking = @Marking,\r\n" +
   "        AlternativeMarking = @AlternativeMarking,\r\n" +
   "        Notes = @Notes, \r\n" +
   "        AAKeyType = @AAKeyType,         \r\n" +
   "        Deleted = @Deleted, \r\n" +
   "        Pickmarked = @Pickmarked,        \r\n" +
   "        CLIQIdentity_Group = @CLIQIdentity_Group,\r\n" +
   "        CLIQIdentity_ID = @CLIQIdentity_ID,\r\n" +
   "        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,\r\n" +
   "        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,\r\n" +
   "        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,\r\n" +
   "        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,\r\n" +
   "        IDElectronicProductAssigned = @IDElectronicProductAssigned,\r\n" +
   "        IDInstallation = @IDInstallation,\r\n" +
   "        PINTries = @PINTries,\r\n" +
   "        PUKTries = @PUKTries,\r\n" +
   "        ProgrammingInfo_Hardware_CompVersion = @ProgrammingInfo_Hardware_CompVersion,\r\n" +
   "        ProgrammingInfo_Hardware_BoardDateStamp = @ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
   "        ProgrammingInfo_Wafer_Sort = @ProgrammingInfo_Wafer_Sort,\r\n" +
   "        ProgrammingInfo_Wafer_Lot = @ProgrammingInfo_Wafer_Lot,\r\n" +
   "        ProgrammingInfo_Wafer_Number = @ProgrammingInfo_Wafer_Number,\r\n" +
   "        ProgrammingInfo_Wafer_CoordinateX = @ProgrammingInfo_Wafer_CoordinateX,\r\n" +
   "        ProgrammingInfo_Wafer_CoordinateY = @ProgrammingInfo_Wafer_CoordinateY,\r\n" +
   "        ProgrammingInfo_Options_AA = @ProgrammingInfo_Options_AA,\r\n" +
   "        ProgrammingInfo_Options_C = @ProgrammingInfo_Options_C,\r\n" +
   "        ProgrammingInfo_Firmware_DownloadedStatus = @ProgrammingInfo_Firmware_DownloadedStatus,\r\n" +
   "        ProgrammingInfo_Firmware_BoardFCode = @ProgrammingInfo_Firmware_BoardFCode,\r\n" +
   "        ProgrammingInfo_Firmware_BoardAACode = @ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
   "        ProgrammingInfo_Firmware_BoardFlavorCode = @ProgrammingInfo_Firmware_BoardFlavorCode,\r\n" +
   "        ProgrammingInfo_Firmware_BoardMajorVersion = @ProgrammingInfo_Firmware_BoardMajorVersion,\r\n" +
   "        ProgrammingInfo_Firmware_BoardMinorVersion = @ProgrammingInfo_Firmware_BoardMinorVersion,\r\n" +
   "        ProgrammingInfo_Firmware_BoardStamp = @ProgrammingInfo_Firmware_BoardStamp\r\n" +
   "WHERE (ID = @ID);");

            // The body has no BEGIN/END, so the procedure runs to the end of the batch, which
            // holds only this statement. ALTER fails if the procedure does not exist, and the
            // catch then reports false.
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
