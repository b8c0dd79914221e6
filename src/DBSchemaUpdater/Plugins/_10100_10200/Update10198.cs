/*
 * Replaces the body of [keyGroups].[UpdateKeyGroupByID] so that it updates a KeyGroups row without
 * referencing the columns that step 10194 drops. ApplyUpdate checks the connection, sends the
 * ALTER PROCEDURE through DatabaseUtils and blocks on the task for its bool result.
 */
using System;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10198 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Edit Stored Procedure [keyGroups].[UpdateKeyGroupByID] to delete Counters_NextElectronicKeyPublicID and Pickmark fields"; } }
        public override int SchemaVersion { get { return 10198; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 10, 16); return _ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // The row is matched on IDInstallation, IDSystem and ID; if none matches, the
                // UPDATE changes nothing and raises no error. Every listed column is overwritten,
                // so a caller must pass the current values for fields it does not mean to change,
                // and omitting @Lockings writes 16. IDMechanicalPosition is not a parameter and
                // cannot be changed through this procedure. With no BEGIN/END, the body runs to
                // the end of the batch, which is the end of this string.
                Task<bool> taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, @"ALTER PROCEDURE [keyGroups].[UpdateKeyGroupByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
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
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);");
                taskNonQuery.Wait();
                return taskNonQuery.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
