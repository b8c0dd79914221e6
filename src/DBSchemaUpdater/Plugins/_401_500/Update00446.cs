/*
 * Registers schema step 446, which redefines the stored procedure firmwares.CreateFirmware so that
 * it also takes an @AACompanyCode tinyint and writes it into the AACompanyCode column of the new
 * Firmwares row. The updater reads ID, Description, SchemaVersion and ReleaseDateTime to identify
 * the step. It then calls ApplyUpdate, which checks the connection, sends one ALTER PROCEDURE
 * batch through DatabaseUtils, waits for it to finish and returns the outcome as a boolean.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00446 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The inputs are GuidUtils.DnsNamespace and the full type name, such as
                    // DBSchemaUpdater.Plugins._401_500.Update00446, so renaming the class or
                    // moving it to another namespace changes that input.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description { get { return @"Alter stored procedure create firmware to add AACompanyCode"; } }
        public override int SchemaVersion { get { return 446; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 04);
                }
                return _ReleaseDateTime;
            }
        }

        // Interface IDatabaseUpdatePlugin
        public new IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so any ID or release date already cached is
            // carried into the clone. Because of 'new', a caller holding a
            // DatabaseUpdatePluginBase reference reaches the base Clone and not this one.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The new @AACompanyCode parameter is last and has no default. Every caller of
                // CreateFirmware must therefore supply it, and callers that pass arguments by
                // position must add it after @Features_RemotePDOptions.
                String command = @"ALTER PROCEDURE [firmwares].[CreateFirmware]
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
    @Features_SupportRemotePDAlternativeFCodes bit,
    @Features_Unreleased bit,
    @Features_SupportSequenceLock bit,
    @Features_SupportDelayLockOptions bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint,
    @AACompanyCode tinyint
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, 
        CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes, Features_Unreleased, Features_SupportSequenceLock, 
        Features_SupportDelayLockOptions, Features_SupportCLIQGO, Features_RemotePDOptions,AACompanyCode)
    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, 
        @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes, @Features_Unreleased, @Features_SupportSequenceLock,
        @Features_SupportDelayLockOptions, @Features_SupportCLIQGO, @Features_RemotePDOptions,@AACompanyCode); end;";
                Task<bool> taskExecuteNonQuery = DatabaseUtils.ExecuteNonQuery(connection, command);
                // Wait blocks the calling thread until the batch completes. If the task faults,
                // Wait throws an AggregateException, which the catch below turns into false.
                taskExecuteNonQuery.Wait();
                return taskExecuteNonQuery.Result;
            }
            catch (Exception)
            {
                // Any exception from the readiness check, the command or the wait is swallowed
                // here and reported only as false.
                return false;
            }
        }

        #region Explicit interface implementation for Interface IDatabaseUpdatePlugin
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }
        #endregion
    }
}
