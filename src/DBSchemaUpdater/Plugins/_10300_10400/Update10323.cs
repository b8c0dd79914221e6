/*
 * Schema step that uses ALTER PROCEDURE to replace both the parameter list and the body of
 * firmwares.CreateFirmware. Its Name, Notes, Filename and CreationInfo_Username parameters get the
 * widths set on the Firmwares table by steps 10320 to 10322. The procedure takes 23 parameters,
 * none of them with a default, so every call must pass all of them, and it inserts exactly one
 * Firmwares row from those values. ApplyUpdate checks the connection, sends the whole definition
 * as one batch and blocks until it finishes. The other members supply the version number, a cached
 * ID and a release date.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;


namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Schema step 10323: redefines firmwares.CreateFirmware with parameter types matching the
    /// altered Firmwares columns.
    /// </summary>
    public class Update10323 : DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // default(Guid) means the ID is not computed yet. It is derived once from the full
                // type name and then returned from _Guid.
                if (_Guid == default(Guid))
                {  
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// This is a verbatim string, so the line break and the leading spaces before "Store
        /// Procedure" are part of the returned text.
        /// </summary>
        public override String Description
        {
            get
            {
                return @"Change Firmwares Name to nvarchar(50), Notes to nvarchar(max), CreationInfo_Username to nvarchar(50) and Filename to nvarchar(30) in 
                Store Procedure firmwares.CreateFirmware";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10323;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The fixed release date is set on the first read and cached in _ReleaseDateTime
                // for later reads.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// This is a shallow copy. Both fields are value types, so the clone carries any ID and
        /// date already cached on this instance.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns false when the connection is not ready or when the command throws.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {

                // A connection that is not ready stops the step here, before any SQL is sent, so
                // the procedure is left unchanged.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The column list and the VALUES list must stay in the same order, because the
                // values map to columns by position. Adding a column means changing both lists.
                String command = @"ALTER PROCEDURE [firmwares].[CreateFirmware]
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
    @Features_SupportRemotePDAlternativeFCodes bit,
    @Features_Unreleased bit,
    @Features_SupportSequenceLock bit,
    @Features_SupportDelayLockOptions bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint,
    @AACompanyCode tinyint
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, 
            CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes, Features_Unreleased, Features_SupportSequenceLock, 
            Features_SupportDelayLockOptions, Features_SupportCLIQGO, Features_RemotePDOptions,AACompanyCode)
    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, 
        @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes, @Features_Unreleased, @Features_SupportSequenceLock, 
        @Features_SupportDelayLockOptions, @Features_SupportCLIQGO, @Features_RemotePDOptions,@AACompanyCode);
END;";

                // Waits on the task synchronously; any failure becomes false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                task.Wait();
                // The bool comes from ExecuteNonQuery itself, so a command that runs but is
                // reported as unsuccessful also yields false without reaching the catch.
                return task.Result;
            }
            catch
            {
                // This catch-all also catches the AggregateException that Wait throws for a
                // faulted task. The caller sees only false, not the cause.
                return false;
            }
        }
    }
}
