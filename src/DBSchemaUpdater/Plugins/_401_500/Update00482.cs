/*
 * Redefines [keyGroups].[UpdateKeyGroupByID] without the @NextElectronicKeyHwUID parameter, so
 * updates by installation, system and ID no longer touch that column. The body matches the one
 * written by Update00477 except for that parameter and its assignment. ApplyUpdate checks the
 * connection, executes the ALTER batch, waits on the returned task and maps any exception to
 * false.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00482 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description => "Remove the @NextElectronicKeyHwUID from the [keyGroups].[UpdateKeyGroupByID]";

        public override int SchemaVersion => 482;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 13);
                }
                return _ReleaseDateTime;
            }
        }       

        /// <summary>
        /// This is a shallow copy through a hiding method, so code that holds the base type calls
        /// the base Clone instead.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // If the connection is not ready, the step fails without sending anything.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // After this runs, a caller that still passes @NextElectronicKeyHwUID gets a SQL
                // Server error saying the procedure has no such parameter. Existing rows keep
                // whatever NextElectronicKeyHwUID they already hold, and @Lockings still defaults
                // to 16.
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
    @Lockings tinyint = 16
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
        Lockings = @Lockings
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";
                Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, sqlCommandText);
                ret.Wait();
                // The method returns true only if the task's result is true; what that result
                // means is decided by DatabaseUtils.ExecuteNonQuery.
                return ret.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
