/*
 * Defines schema update 98, which redefines [keyGroups].[CreateKeyGroup] so that the inserted key
 * group row includes PublicID1 to PublicID3 and Lockings. The properties give the updater this
 * plugin's identity, version and applied state. ApplyUpdate checks the connection, runs one ALTER
 * PROCEDURE batch synchronously and reports the outcome as a bool, swallowing every exception.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Collections;
using Interfaces.Entities.AdminTool;
using Optional;
using Optional.Unsafe;
using Types.Services.Customization.Fields;

namespace DBSchemaUpdater.Plugins
{
    public class Update00098 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Forwards to the base class so that the interface view and the base view share one
        /// Applied flag.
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

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Computed from the type's full name on the first read and then cached, so later
                // reads skip GuidUtils.Create.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Update of the storedProcedure [keyGroups].[CreateKeyGroup]"; }
        }

        /// <summary>
        /// The updater orders plugins by this number and runs only those above the database's
        /// current version.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 98; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 25);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// A shallow copy: it keeps the cached ID and release values along with the base-class
        /// fields as they are when cloned.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready yields false without sending anything.
                if (false == DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Unlike the cylinder procedure, every parameter except @Lockings is required, and
                // @Deleted and @Pickmarked come from the caller rather than being fixed. The two
                // Counters columns are listed in the reverse of their parameter order, but the
                // VALUES list follows the column list, so each value still lands in the column of
                // the same name. ALTER PROCEDURE fails if the procedure does not exist yet.
                string schema = $"ALTER PROCEDURE [keyGroups].[CreateKeyGroup]\r\n" +
                    $"    @IDInstallation int,\r\n" +
                    $"   @IDSystem int,\r\n" +
                    $"    @IDMechanicalPosition int,\r\n" +
                    $"   @ID int,\r\n" +
                    $"   @Name varchar(100), \r\n" +
                    $"   @Notes Text,\r\n" +
                    $"   @KeyGroupType tinyint,\r\n" +
                    $"    @KeyGroupTypeApplied bit,   \r\n" +
                    $"    @Deleted bit,\r\n" +
                    $"    @Pickmarked bit,\r\n" +
                    $"    @HasElectronicKeys bit,\r\n" +
                    $"    @CLIQIdentity_Group int,\r\n" +
                    $"    @CLIQIdentity_ID int,\r\n" +
                    $"    @Counters_NextElectronicKeyPublicID int,\r\n" +
                    $"    @Counters_NextElectronicKeyCLIQIdentityID int,\r\n" +
                    $"    @PublicID1 int,\r\n" +
                    $"    @PublicID2 int,\r\n" +
                    $"    @PublicID3 int,\r\n" +
                    $"    @Lockings tinyint = 16\r\n" +
                    $"AS     \r\n" +
                    $"BEGIN\r\n" +
                    $"    SET NOCOUNT ON;\r\n" +
                    $"    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, Pickmarked, HasElectronicKeys, \r\n" +
                    $"        CLIQIdentity_Group, CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Counters_NextElectronicKeyPublicID, PublicID1, PublicID2, PublicID3, Lockings)\r\n" +
                    $"   VALUES                              (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, \r\n" +
                    $"        @Deleted, @Pickmarked, @HasElectronicKeys, @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Counters_NextElectronicKeyPublicID, \r\n" +
                    $"        @PublicID1, @PublicID2, @PublicID3, @Lockings)\r\n" +
                    $"END;";

                // Blocks until the command completes; a failure inside the task is rethrown here,
                // wrapped in an AggregateException, and ends in the catch below.
                var task = DatabaseUtils.ExecuteNonQuery(connection, schema);
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Connection problems, SQL errors and task faults all collapse into false, so the
                // caller cannot tell them apart.
                return false;
            }
        }
    }
}
