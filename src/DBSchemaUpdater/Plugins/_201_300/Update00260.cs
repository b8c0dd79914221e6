/*
 * Redefines [firmwares].[UpdateFirmware] as schema step 260 so it overwrites every listed column
 * of the Firmwares row identified by installation and ID with the values passed in. ApplyUpdate
 * checks the connection, runs the ALTER through DatabaseUtils.ExecuteNonQuery, blocks on the task
 * and returns its bool, or false on any exception. Update00271 redefines the same procedure at
 * step 271 with two more feature parameters.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Windows;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
   public class Update00260 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();

      public override System.Guid ID
      {
         get
         {
            if (_Guid == new Guid())
            {
               // Computed once from the full type name and cached in _Guid.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }
      
      public override string Description
      {
         get { return "Alter stored procedure update firmware"; }
      }

      public override int SchemaVersion
      {
         get { return 260; }
      }

      private DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if(_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2014, 9, 22);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      #region IDatabaseUpdatePlugin Members

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // None of the 20 parameters has a default, so callers must pass all of them.
            // IDInstallation and ID are also assigned, but only to the values the WHERE clause
            // matched on, so they stay unchanged. If no row matches, nothing is updated and no
            // error is raised. The unqualified table name Firmwares resolves against the executing
            // user's default schema before dbo.
            string query = string.Format(@"ALTER PROCEDURE [firmwares].[UpdateFirmware]
   @IDInstallation int,
   @ID int,
   @Name char(50), 
   @Notes text,
    @ASICType tinyint,    
   @FirmwareType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename char(30),
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username char(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @Features_SupportRemotePDAlternativeFCodes Bit,
    @Features_Unreleased bit,
    @Features_SupportSequenceLock bit,
    @Features_SupportDelayLockOptions bit
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Firmwares SET 
      IDInstallation = @IDInstallation,
      ID = @ID,
      ASICType = @ASICType,
      FirmwareType = @FirmwareType,
      Name = @Name,
      Notes = @Notes,
      Filename = @Filename,
      Deleted = @Deleted,
      Active = @Active,
      Assigned = @Assigned,
      CreationInfo_Mode = @CreationInfo_Mode,
      CreationInfo_Username = @CreationInfo_Username,
      CreationInfo_DateTime = @CreationInfo_DateTime,
      Version_Major = @Version_Major,
      Version_Minor = @Version_Minor,
      Version_Stamp = @Version_Stamp,
      Features_SupportRemotePDAlternativeFCodes = @Features_SupportRemotePDAlternativeFCodes,
      Features_Unreleased = @Features_Unreleased,
      Features_SupportSequenceLock = @Features_SupportSequenceLock,
      Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions
 WHERE (IDInstallation = @IDInstallation AND ID = @ID); end;");

            var getTask = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Blocks the calling thread until the ALTER finishes.
            getTask.Wait();
            return getTask.Result;
         }
         catch
         {
            // All failures map to false, without any detail.
            return false;
         }
      }

    

      #endregion
   }
}
