/*
 * Redefines the keyGroups.CreateKeyGroup stored procedure so that it also writes the ExternalId
 * column that update 29001 adds to KeyGroups. ApplyUpdate sends the whole script as a single
 * command and returns whether it succeeded.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29002 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public Update29002() : base()
        {
        }

        private const string Alter = @"
ALTER PROCEDURE [keyGroups].[CreateKeyGroup]
    @NewKeyGroupID int = 0,
    @IDInstallation int = 0,
    @IDSystem int = 0,
    @IDMechanicalPosition int = 0,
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
    @RecordVersion int = 1,
    @ExternalId nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, TotalOfElectronicKeys, RecordVersion, ExternalId)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @NewKeyGroupID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @TotalOfElectronicKeys, @RecordVersion, @ExternalId)

    SELECT * FROM KeyGroups WHERE (ID = @NewKeyGroupID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;
";

        public override int SchemaVersion { get; } = 29002;

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29002).ToString());

        public override string Description { get; } = "Add ExternalId to CreateKeyGroup procedure";

        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 8, 14);

        public override bool ApplyUpdate(object connection)
        {
            // ALTER PROCEDURE must be the first statement in its batch, so the script is sent on
            // its own rather than joined with other SQL.
            return DatabaseUtils.ExecuteNonQuery(connection, Alter).Result;
        }

        /// <summary>
        /// Forwards to the base class, so the interface and the base expose the same applied state.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
