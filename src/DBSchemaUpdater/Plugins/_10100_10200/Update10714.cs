/*
 * Replaces the body of the key-group creation procedure with one that inserts a row and returns
 * it. ApplyUpdate issues the ALTER PROCEDURE statement on the connection, blocks until the task
 * finishes and returns its Boolean result. An unready connection or any thrown exception yields
 * false. The identifier and release date are computed on first read and cached in fields.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10714 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if ( _Guid == default(Guid) )
                {
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );
                }

                return _Guid;
            }
        }

        public override String Description => "ALTER stored procedure [keyGroups].[CreateKeyGroup] ";

        public override Int32 SchemaVersion => 10714;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if ( _ReleaseDateTime == default(DateTime) )
                {
                    _ReleaseDateTime = new DateTime( 2016, 2, 11 );
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();

        public override Boolean ApplyUpdate( Object connection )
        {
            try
            {
                if ( !DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) )
                {
                    return false;
                }

                // ALTER PROCEDURE raises an error unless the procedure already exists. The new
                // row's ID column takes @NewKeyGroupID, and the closing SELECT finds the row again
                // by that ID together with the installation and system, so callers read the stored
                // row from the result set. Parameters a caller leaves out take the defaults in the
                // text, such as 16 for Lockings and 1 for the electronic-key counters and
                // RecordVersion.
                var _SQLCommand =
                @" ALTER PROCEDURE [keyGroups].[CreateKeyGroup]
   @NewKeyGroupID AS int = 0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
    @IDMechanicalPosition int = 0,
   @ID int = 0,
   @Name nvarchar(100) = '', 
   @Notes nvarchar(max) = '',
   @KeyGroupType tinyint = 0,
    @KeyGroupTypeApplied bit = 0,   
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,
    @Counters_NextElectronicKeyCLIQIdentityID int = 1,
    @Lockings tinyint = 16,
    @NextElectronicKeyHwUID int = 1,
    @TotalOfElectronicKeys int = 0,
   @RecordVersion int = 1
AS    
BEGIN
    SET NOCOUNT ON;

    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, 
                Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, TotalOfElectronicKeys, RecordVersion)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @NewKeyGroupID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, 
                @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @TotalOfElectronicKeys, @RecordVersion)

   SELECT * FROM KeyGroups WHERE (ID = @NewKeyGroupID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END ;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _SQLCommand);
                task.Wait();
                // Result is read only after Wait has returned, so reading it does not block a
                // second time.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
