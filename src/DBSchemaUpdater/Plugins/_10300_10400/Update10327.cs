/*
 * Schema-update plugin for version 10327 that redefines the existing procedure
 * [keyGroups].[CreateKeyGroup] so that @Name is nvarchar(100) and @Notes is nvarchar(max).
 * ApplyUpdate returns false when the connection is not ready. Otherwise it sends the ALTER
 * PROCEDURE text through DatabaseUtils.ExecuteNonQuery, waits synchronously and returns the task's
 * bool, and any exception becomes false. ID and ReleaseDateTime are filled on first read and
 * cached in their fields.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;


namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10327 : DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is built lazily from the type name and kept for all later reads.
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
                return "Change KeyGroups Name to nvarchar(100) and Notes to nvarchar(max) in Store Procedure keyGroups.CreateKeyGroup";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10327;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy, so the cached fields carry over into the clone.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {

                // Stops before any SQL is sent if DatabaseUtils reports the connection as
                // unusable.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // ALTER requires the procedure to exist already. The parameters map one-to-one, in
                // the same order, onto the 14 inserted columns. @Lockings defaults to 16, so
                // callers that omit it store 16. SET NOCOUNT ON suppresses row-count messages.
                String command = @"ALTER PROCEDURE [keyGroups].[CreateKeyGroup]
    @IDInstallation int,
   @IDSystem int,
    @IDMechanicalPosition int,
   @ID int,
   @Name nvarchar(100), 
   @Notes nvarchar(max),
   @KeyGroupType tinyint,
    @KeyGroupTypeApplied bit,   
    @Deleted bit,
    @HasElectronicKeys bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Counters_NextElectronicKeyCLIQIdentityID int,
    @Lockings tinyint = 16
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, HasElectronicKeys, CLIQIdentity_Group, 
            CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Lockings)
   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @HasElectronicKeys, 
            @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Lockings)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                // Wait blocks the calling thread until the command completes, so the schema change
                // has finished before Result is read.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
