/*
 * Redefines [firmwares].[CreateFirmware] so it inserts one Firmwares row from its parameters,
 * leaving out Features_SupportSequenceLock and Features_SupportDelayLockOptions. The plugin
 * exposes a type-name-based ID computed and cached on first read, a fixed schema number and a
 * cached release date. ApplyUpdate checks that the connection can run a command, sends the ALTER,
 * waits for the result, and reports false if anything throws.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   public class Update10660 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// default(Guid) marks the ID as not yet computed.
      /// </summary>
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            if (this._Guid == default(Guid))
            {
               // The input is the full type name, so renaming or moving the class yields a
               // different ID.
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
            return "ALTER PROCEDURE [firmwares].[CreateFirmware] to DROP Features_SupportSequenceLock, Features_SupportDelayLockOptions";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10660;
         }
      }


      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               // Only set when the field still holds default(DateTime), so later reads return the
               // cached value.
               this._ReleaseDateTime = new DateTime(2016, 2, 25);
            }

            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // The copy shares no mutable state: both fields are value types copied as-is.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(
         object connection
      )
      {
         try
         {
            // Nothing is sent to the server unless this check passes.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // ALTER requires the procedure to already exist. None of the parameters has a default,
            // so callers must pass every one. Each parameter is written to the column of the same
            // name. SET NOCOUNT OFF lets the rows-affected count reach the caller.
            String SQLCommand = "ALTER PROCEDURE [firmwares].[CreateFirmware]\r\n    @IDInstallation int,\r\n   @ID int,\r\n   @Name nvarchar(50), \r\n   @Notes nvarchar(max),\r\n    @ASICType tinyint,    \r\n   @FirmwareType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename nvarchar(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username nvarchar(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int,\r\n    @Features_SupportRemotePDAlternativeFCodes bit,\r\n    @Features_Unreleased bit,\r\n    @Features_SupportCLIQGO bit,\r\n    @Features_RemotePDOptions tinyint,\r\n    @AACompanyCode tinyint\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT OFF;\r\n    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, \r\n        CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes, Features_Unreleased, Features_SupportCLIQGO, \r\n        Features_RemotePDOptions,AACompanyCode)\r\n    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, \r\n        @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes, @Features_Unreleased,  @Features_SupportCLIQGO, \r\n        @Features_RemotePDOptions,@AACompanyCode);\r\nEND;";

            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            // Blocking wait. An exception from the command comes out here wrapped by the task and
            // is handled below.
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Any failure, including one from the ALTER itself, is reported only as false.
            return false;
         }
      }
   }
}
