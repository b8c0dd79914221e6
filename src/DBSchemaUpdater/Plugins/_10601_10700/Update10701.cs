/*
 * Schema step 10701 replaces the body of the keyGroups.CreateKeyGroup stored procedure. Its
 * metadata and applied-state forwarding follow the same pattern as the sibling steps. ApplyUpdate
 * returns false when the connection is not ready or anything throws. Running the step only
 * redefines the procedure; none of the procedure body runs at update time.
 */
namespace DBSchemaUpdater.Plugins._10601_10700
{
    using System;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    using Utils.Misc;

    public class Update10701 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Explicit interface members forward to the base class, so reads and writes through
        /// IDatabaseUpdatePlugin reach the same state as access through the base type.
        /// </summary>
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

        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "  ALTER PROCEDURE [keyGroups].[CreateKeyGroup] ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10701;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the date as unset, so it is built on first read and
                // reused afterwards.
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2016, 3, 9);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                var isConnectionReady = DatabaseUtils.IsConnectionReadyForExecuteACommand(connection);
                if (!isConnectionReady)
                {
                    return false;
                }

                // ALTER requires the procedure to exist already, or SQL Server rejects it. The
                // body increments SystemCounters.NextIDKeyGroup for the given system and
                // installation, then reads it back minus one as the new ID: a counter of 5 becomes
                // 6 and the row is inserted with ID 5. If no counter row matches, the update
                // changes nothing and the scalar subquery yields NULL. The final SELECT returns
                // the KeyGroups rows with the new ID, and SET NOCOUNT ON keeps row-count messages
                // out of that output.
                const string Command = @"ALTER PROCEDURE [keyGroups].[CreateKeyGroup]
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
    @RecordVersion int =1
AS    
BEGIN
    SET NOCOUNT ON;

    DECLARE @NewKeyGroupID AS int = 0;

   UPDATE SystemCounters Set NextIDKeyGroup = NextIDKeyGroup + 1   WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation
    SET @NewKeyGroupID = (SELECT NextIDKeyGroup - 1 FROM SystemCounters WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation)


    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, 
            Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, TotalOfElectronicKeys, RecordVersion)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @NewKeyGroupID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID,
            @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @TotalOfElectronicKeys, @RecordVersion)

    SELECT * FROM KeyGroups WHERE (ID = @NewKeyGroupID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

END;";

                var executeNonQuery = DatabaseUtils.ExecuteNonQuery(connection, Command);
                executeNonQuery.Wait();
                return executeNonQuery.Result;
            }
            catch
            {
                // The bare catch also swallows the exception that Wait raises for a faulted task.
                return false;
            }
        }
    }
}
