/*
 * Redefines the stored procedure that rewrites one key-group row, matched on installation, system
 * and ID, so that its body sets each listed column, Lockings included. The properties describe the
 * step. ApplyUpdate checks the connection, sends one ALTER PROCEDURE statement and turns any
 * failure into false. Applied and AppliedDateTime keep their state in the base class.
 */
using DBSchemaUpdaterCommon;

using System;
using System.Data.Entity;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
    public class Update00103 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The empty GUID means the ID is not yet computed. The first read derives the ID
                // from the DNS namespace and the full type name, namespace included, and caches
                // it, so renaming or moving the class changes the input.
                if (_Guid == new Guid()) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Update of the storedProcedure [keyGroups].[UpdateKeyGroupByID]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 103;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime()) _ReleaseDateTime = new DateTime(2014, 7, 25);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Declared with new, so it hides the base Clone rather than overriding it. A call through
        /// a base-typed reference does not reach it. The copy is shallow and keeps the cached
        /// fields.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection returns false before any SQL is built or sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // ALTER PROCEDURE replaces the whole body, so every parameter must be restated.
                // The literal has no braces, so String.Format returns it unchanged. Adding a brace
                // would throw FormatException, which the catch turns into false.
                string queryString =
                    String.Format(@"ALTER PROCEDURE [keyGroups].[UpdateKeyGroupByID]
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
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);");

                // Wait blocks until the command ends. A faulted task throws AggregateException
                // here, which the catch maps to false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, queryString);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            set { base.Applied = value; }
            get { return base.Applied; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            set { base.AppliedDateTime = value; }
            get { return base.AppliedDateTime; }
        }

    }
}
