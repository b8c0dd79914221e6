/*
 * Redefines the [keyGroups].[CreateKeyGroup] stored procedure so that it inserts one KeyGroups row
 * from its parameters and returns that row with a SELECT. ApplyUpdate checks the connection, sends
 * the ALTER PROCEDURE batch, blocks on the execution task and returns its bool, with any exception
 * reported as false. ID and ReleaseDateTime are computed lazily into private fields, and Clone
 * copies those fields along with the rest of the object.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10859 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // The input is the namespace-qualified class name, so a rename or namespace
                    // move produces a new ID.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Change the stored procedure [keyGroups].[CreateKeyGroup]"; } }

        public override int SchemaVersion
        { get { return 10859; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2016, 4, 19);
                }

                return this._ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy. The cached Guid and DateTime are value types and are copied directly.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that fails the readiness check returns false before the ALTER is
                // sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // ALTER PROCEDURE requires the procedure to exist and only stores the new body;
                // the INSERT and SELECT run each time the procedure is called later. Columns and
                // values pair up by position. IDInstallation, IDSystem, IDMechanicalPosition and
                // ID take @IDInstallation, @IDSystem, @IDMechanicalPosition and @NewKeyGroupID, so
                // the caller supplies the new ID. SET NOCOUNT ON suppresses the INSERT's row-count
                // message, leaving the SELECT's result set as the procedure's output. The SELECT
                // filters on ID, IDInstallation and IDSystem, so a caller that omits
                // @NewKeyGroupID reads back rows with ID 0 in that installation and system.
                string sqlCommand =
                    "ALTER PROCEDURE [keyGroups].[CreateKeyGroup]\r\n" +
                    "   @NewKeyGroupID int = 0,\r\n" +
                    "    @IDInstallation int = 0,\r\n" +
                    "   @IDSystem int = 0,\r\n" +
                    "    @IDMechanicalPosition int = 0,   \r\n" +
                    "   @Name nvarchar(100) = '', \r\n" +
                    "   @Notes nvarchar(max) = '',\r\n" +
                    "   @KeyGroupType tinyint = 0,\r\n" +
                    "    @KeyGroupTypeApplied bit = 0,   \r\n" +
                    "    @Deleted bit = 0,\r\n" +
                    "    @CLIQIdentity_Group int = 0,\r\n" +
                    "    @CLIQIdentity_ID int = 0,\r\n" +
                    "    @Counters_NextElectronicKeyCLIQIdentityID int = 1,\r\n" +
                    "    @Lockings tinyint = 16,\r\n" +
                    "    @NextElectronicKeyHwUID int = 1,\r\n" +
                    "    @TotalOfElectronicKeys int = 0,\r\n" +
                    "   @RecordVersion int = 1\r\n" +
                    "AS    \r\n" +
                    "BEGIN\r\n" +
                    "    SET NOCOUNT ON;\r\n\r\n" +
                    "    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, \r\n" +
                    "            Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, TotalOfElectronicKeys, RecordVersion)\r\n" +
                    "    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @NewKeyGroupID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, \r\n" +
                    "            @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @TotalOfElectronicKeys, @RecordVersion)\r\n\r\n" +
                    "   SELECT * FROM KeyGroups WHERE (ID = @NewKeyGroupID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n" +
                    "END;";
                // Only the procedure definition is executed here. No KeyGroups row is inserted
                // during the update itself.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Blocks until the batch finishes. If the task faults, Wait throws an
                // AggregateException, which the catch converts to false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // The catch takes any exception, so callers never see why the ALTER failed.
                return false;
            }
        }
        #endregion
    }
}
