/*
 * Installs a stored procedure that overwrites every column of one Firmwares row, found by
 * installation ID and firmware ID together. ApplyUpdate first checks that the connection can run a
 * command. It then sends the CREATE statement through DatabaseUtils.ExecuteNonQuery and blocks
 * until the returned task finishes, turning any exception into false. ID and ReleaseDateTime are
 * built on first read and cached in their backing fields.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins {
   public class Update00221 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      /// <summary>
      /// Computed only from the runtime type name through GuidUtils.Create, then kept in _Guid, so
      /// later reads skip the call.
      /// </summary>
      public override Guid ID {
         get {
            if (this._Guid == default(Guid))
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return this._Guid;
         }
      }
      private DateTime _ReleaseDateTime;

      public override string Description {
         get { return "Create Stored Procedure [firmwares].[UpdateFirmware] "; }
      }

      public override int SchemaVersion {
         get { return 221; }
      }

      public override DateTime ReleaseDateTime {
         get {
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2014, 08, 12);
            return this._ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the copy carries over whatever _Guid and
      /// _ReleaseDateTime already hold.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }


      public override bool ApplyUpdate(Object connection) {
         try {
            if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // String.Format gets no arguments here, so the text passes through unchanged; an
            // unescaped brace added to the SQL would make Format throw, and the method would
            // return false.
            string sql = String.Format(
@"CREATE PROCEDURE [firmwares].[UpdateFirmware]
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
    @Features_SupportRemotePDAlternativeFCodes Bit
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
      Features_SupportRemotePDAlternativeFCodes = @Features_SupportRemotePDAlternativeFCodes  
 WHERE (IDInstallation = @IDInstallation AND ID = @ID)
END;");

            // Wait blocks this thread until the command completes. A faulted task throws from Wait
            // into the catch, so the caller sees only true or false.
            Task<bool> updateTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            updateTask.Wait();
            return updateTask.Result;
         } catch {
            return false;
         }
      }
   }
}
