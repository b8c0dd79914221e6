/*
 * Redefines [firmwares].[UpdateFirmware] as schema step 271 and replaces the whole definition from
 * step 260. The new definition also takes and writes Features_SupportCLIQGO and
 * Features_RemotePDOptions, and it names the table as dbo.Firmwares. ApplyUpdate checks the
 * connection, sends the ALTER through DatabaseUtils.ExecuteNonQuery, waits and returns the bool,
 * or false if anything throws.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Windows;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
   public class Update00271 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();

      public override System.Guid ID
      {
         get
         {
            if (_Guid == new Guid())
            {
               // Built once per instance from the full type name; the empty Guid marks it as not
               // yet computed.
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
         get { return 271; }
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
         // Shallow copy, so ID and release date values that are already cached are kept.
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

            // This definition has 22 parameters and none has a default, so every caller must
            // supply the two new ones as well. The two new columns must exist on dbo.Firmwares for
            // the UPDATE to run. IDInstallation and ID are set to the values they are matched on,
            // and a call that matches no row changes nothing.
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
    @Features_SupportDelayLockOptions bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.Firmwares SET 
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
      Features_SupportRemotePDAlternativeFCodes = @Features_SupportRemotePDAlternativeFCodes ,
      Features_Unreleased = @Features_Unreleased,
      Features_SupportSequenceLock =@Features_SupportSequenceLock,
      Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions,
      Features_SupportCLIQGO = @Features_SupportCLIQGO,
      Features_RemotePDOptions = @Features_RemotePDOptions
 WHERE (IDInstallation = @IDInstallation AND ID = @ID); end;");

            var getTask = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Wait blocks until the command completes, and the task's bool becomes the step's
            // result.
            getTask.Wait();
            return getTask.Result;
         }
         catch
         {
            return false;
         }
      }

    

      #endregion
   }
}
