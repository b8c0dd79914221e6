/*
 * Schema step that replaces firmwares.UpdateFirmware using ALTER PROCEDURE. The new version takes
 * the same 23 parameters, with the same types, as CreateFirmware in step 10323. It writes every
 * listed column of the Firmwares row found by IDInstallation and ID. If no row matches, the UPDATE
 * changes nothing and raises no error, so the procedure still succeeds. ApplyUpdate checks the
 * connection, sends the definition as one batch and blocks until it finishes. The remaining
 * members supply the version number, a cached ID and a release date.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;


namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Schema step 10324: redefines firmwares.UpdateFirmware so its parameter types match the
    /// Firmwares columns changed in 10320 to 10322.
    /// </summary>
    public class Update10324 : DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        /// <summary>
        /// _Guid caches the ID, and default(Guid) means it has not been computed. _ReleaseDateTime
        /// caches the release date in the same way.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The first read derives the ID from the full type name under
                // GuidUtils.DnsNamespace, and later reads return the cached value.
                if (_Guid == default(Guid))
                {  
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override String Description
        {
            get
            {
                // This is a verbatim string, so its embedded line break and indentation are part
                // of the description text.
                return @"Change Firmwares Name to nvarchar(50), Notes to nvarchar(max), CreationInfo_Username to nvarchar(50) and Filename to nvarchar(30) in 
                Store Procedure firmwares.UpdateFirmware";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10324;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The fixed release date is assigned on the first read and reused after that.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies both struct fields, so a clone keeps any values already
            // cached.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns false when the connection is not ready or when the command throws.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {

                // If the connection is not ready, the method returns false without sending SQL,
                // and UpdateFirmware keeps its previous definition.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The WHERE clause matches on IDInstallation and ID, the same values it assigns,
                // so those two columns are rewritten with their current values. NOCOUNT OFF keeps
                // the affected-row count reported to the caller.
                String command = @"ALTER PROCEDURE [firmwares].[UpdateFirmware]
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
    @Features_SupportSequenceLock bit,
    @Features_SupportDelayLockOptions bit,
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
      Features_SupportSequenceLock =@Features_SupportSequenceLock,
      Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions,
      Features_SupportCLIQGO = @Features_SupportCLIQGO,
      Features_RemotePDOptions = @Features_RemotePDOptions,
      AACompanyCode = @AACompanyCode
 WHERE (IDInstallation = @IDInstallation AND ID = @ID); 
END;";

                // Waits on the task synchronously; any failure becomes false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                // Wait blocks until the server finishes the ALTER. If the task faults, Wait throws
                // an AggregateException, which the catch below handles.
                task.Wait();
                // The result is the bool reported by ExecuteNonQuery, so the step can fail without
                // throwing.
                return task.Result;
            }
            catch
            {
                // Every exception ends here as false, so the caller cannot tell a server error
                // from any other failure.
                return false;
            }
        }
    }
}
