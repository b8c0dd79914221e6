/*
 * Replaces the body of the [keyGroups].[CreateKeyGroup] stored procedure. The new version inserts
 * a KeyGroups row without any of the PublicID, Pickmarked or Counters_NextElectronicKeyPublicID
 * columns that step 10194 drops. ApplyUpdate checks the connection, runs the ALTER PROCEDURE
 * through DatabaseUtils and waits for the bool result.
 */
using System;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10197 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Edit Stored Procedure [keyGroups].[CreateKeyGroup] to delete PublicIDs, Counters_NextElectronicKeyPublicID and Pickmark fields"; } }
        public override int SchemaVersion { get { return 10197; } }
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
                // ALTER PROCEDURE must start its batch and everything after AS becomes the body,
                // which is why the string holds nothing else. It also fails if the procedure does
                // not exist yet. The fourteen insert columns pair with the fourteen values by
                // position, so a column added to one list must go in the same place in the other.
                // @Lockings is the only optional parameter, and a caller that omits it stores 16.
                // A caller still passing a removed parameter such as @Pickmarked now gets an
                // error.
                Task<bool> taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, @"ALTER PROCEDURE [keyGroups].[CreateKeyGroup]
    @IDInstallation int,
   @IDSystem int,
    @IDMechanicalPosition int,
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
BEGIN
    SET NOCOUNT ON;
    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, HasElectronicKeys, CLIQIdentity_Group, 
            CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Lockings)
   VALUES   (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @HasElectronicKeys, @CLIQIdentity_Group, 
            @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Lockings)
END;");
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
