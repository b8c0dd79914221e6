/*
 * Redefines the stored procedure [keyGroups].[UpdateKeyGroupByID] so that an update by
 * installation, system and ID also writes NextElectronicKeyHwUID. ID, SchemaVersion and
 * ReleaseDateTime identify the step. ApplyUpdate checks the connection, sends one ALTER PROCEDURE
 * batch through DatabaseUtils and blocks until it finishes. It reports success or failure only as
 * a bool.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00477 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // default(Guid) marks the cache as empty, so the ID is built from the full type
                // name on first read and reused afterwards.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description => "Update of the storedProcedure [keyGroups].[UpdateKeyGroupByID]";

        public override int SchemaVersion => 477;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 7);
                }
                return _ReleaseDateTime;
            }
        }       

        /// <summary>
        /// This hides the base Clone rather than overriding it, so it runs only when called through
        /// this type. MemberwiseClone gives a shallow copy that carries the cached ID and release
        /// date.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // ALTER requires the procedure to exist already. @NextElectronicKeyHwUID has no
                // default, so every caller must pass it, while a call that omits @Lockings writes
                // 16. A WHERE clause that matches no row updates nothing.
                string sqlCommandText = @"ALTER PROCEDURE [keyGroups].[UpdateKeyGroupByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
   @Notes Text,
   @KeyGroupType tinyint,
    @KeyGroupTypeApplied bit,   
    @Deleted bit,
    @Pickmarked bit,
    @HasElectronicKeys bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Counters_NextElectronicKeyPublicID int,
    @Counters_NextElectronicKeyCLIQIdentityID int,
    @Lockings tinyint = 16,
    @NextElectronicKeyHwUID int
AS     
    SET NOCOUNT ON;
    UPDATE dbo.KeyGroups SET 
        Name = @Name, 
        Notes = @Notes, 
        KeyGroupType = @KeyGroupType, 
        KeyGroupTypeApplied = @KeyGroupTypeApplied, 
        Deleted = @Deleted, 
        Pickmarked = @Pickmarked,
        HasElectronicKeys = @HasElectronicKeys,
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Counters_NextElectronicKeyPublicID = @Counters_NextElectronicKeyPublicID,
        Counters_NextElectronicKeyCLIQIdentityID = @Counters_NextElectronicKeyCLIQIdentityID,
        Lockings = @Lockings,
        NextElectronicKeyHwUID = @NextElectronicKeyHwUID
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";
                Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, sqlCommandText);
                // Wait blocks this thread until the command finishes; a faulted task throws here
                // and ends in the catch below.
                ret.Wait();
                return ret.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
