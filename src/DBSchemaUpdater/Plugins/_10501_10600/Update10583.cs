/*
 * Registers schema update 10583, which redefines [keyGroups].[UpdateKeyGroupByID]. The new
 * procedure overwrites ten columns of the dbo.KeyGroups row identified by installation, system and
 * key group ID. ApplyUpdate checks the connection, sends the ALTER, blocks until it finishes and
 * returns its bool. Any exception becomes false.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10583 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields and properties
        private Guid _Guid;
        /// <summary>
        /// Cached after the first computation from the namespace constant and the full class name.
        /// Renaming the type changes the value.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE  [keyGroups].[UpdateKeyGroupByID]  to redefine fields type ;";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10583;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Assigned on first read and kept in _ReleaseDateTime. Later reads return the cached
        /// value.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 2, 8);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone copies all fields, including the base ones, so the copy starts with the
        /// same Applied state.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion Fields and properties

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Only @Lockings has a default, 16, so every other parameter must be passed. The
                // WHERE clause matches on all three IDs, so a call whose IDs match no row updates
                // nothing and raises no error. The body has no BEGIN/END, so everything after AS
                // up to the end of the batch belongs to the procedure.
                string query = @" ALTER PROCEDURE [keyGroups].[UpdateKeyGroupByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name nvarchar(100), 
   @Notes Text,
   @KeyGroupType tinyint,
    @KeyGroupTypeApplied bit,   
    @Deleted bit,
    @HasElectronicKeys bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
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
        HasElectronicKeys = @HasElectronicKeys,
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Counters_NextElectronicKeyCLIQIdentityID = @Counters_NextElectronicKeyCLIQIdentityID,
        Lockings = @Lockings
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID); ";
                // Execute a command
                Task<bool> TExec = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the ALTER completes. A faulted task rethrows here as an
                // AggregateException, which becomes false below.
                TExec.Wait();
                return TExec.Result;
            }
            catch
            {
                // Swallows every exception and reports only false.
                return false;
            }
        }
    }
}
