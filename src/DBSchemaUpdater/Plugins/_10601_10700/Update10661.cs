/*
 * Redefines the firmwares.UpdateFirmware stored procedure so it takes 21 parameters and updates
 * one Firmwares row from them. The properties report the plugin's identity, schema version and
 * description, and ApplyUpdate sends the ALTER PROCEDURE text over the given connection, blocks
 * until it finishes and reports success as a bool.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10661 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is computed once from GuidUtils.DnsNamespace and the namespace-qualified
                // class name, then cached; Guid.Empty marks it as not yet computed.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "ALTER PROCEDURE [firmwares].[UpdateFirmware] to DROP Features_SupportSequenceLock, Features_SupportDelayLockOptions"; }
        }
        public override int SchemaVersion
        {
            get { return 10661; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 02, 25);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so a clone keeps whatever ID and release date the
        /// source had already cached.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Every column, including the IDInstallation and ID keys, is set from a parameter;
                // the keys receive the same values the WHERE clause matched, so a row's key never
                // changes. No parameter has a default, so each call must pass all 21. SET NOCOUNT
                // OFF returns the updated-row count, so a caller can tell 0 (no such row) from 1.
                var strQuery = @"ALTER PROCEDURE [firmwares].[UpdateFirmware]
   @IDInstallation int,
   @ID int,
   @Name nvarchar(50), 
   @Notes nvarchar(max),
    @ASICType tinyint,    
   @FirmwareType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename nvarchar(30),
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username nvarchar(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @Features_SupportRemotePDAlternativeFCodes Bit,
    @Features_Unreleased bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT OFF;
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
      Features_SupportCLIQGO = @Features_SupportCLIQGO,
      Features_RemotePDOptions = @Features_RemotePDOptions,
      AACompanyCode = @AACompanyCode
 WHERE (IDInstallation = @IDInstallation AND ID = @ID); 
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception becomes false, including the AggregateException that Wait throws
                // for a faulted task.
                return false;
            }
        }
    }
}
