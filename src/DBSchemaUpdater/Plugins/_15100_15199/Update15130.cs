/*
 * Replaces the body of [keyGroups].[RestoreKeyGroupFromBackup]. The new body inserts one KeyGroups
 * row built from its parameters. The ID, description, version and release date describe the
 * plugin. ApplyUpdate does the database work: it checks the connection, runs the ALTER script
 * synchronously and reports the outcome as a bool. Any exception is absorbed into false.
 */
using System;
using System.Threading.Tasks;

using UT = DBSchemaUpdater.Utils;
using IEAT = Interfaces.Entities.AdminTool;
using DBSU = DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15130: DBSU.DatabaseUpdatePluginBase, IEAT.IDatabaseUpdatePlugin
    {
        #region Variables

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                // The ID is computed once from the type's full name and kept in _Guid, so later
                // reads return the same value.
                if (_Guid == default(Guid))
                {
                    _Guid = UT.Misc.GuidUtils.Create(UT.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                // ApplyUpdate doesn't read this text; it only names the procedure that the script
                // alters.
                return "ALTER PROCEDURE [keyGroups].[RestoreKeyGroupFromBackup]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 15130;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 24);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Methods

        public IEAT.IDatabaseUpdatePlugin Clone()
        {
            // The shallow copy shares nothing mutable, because both fields are value types.
            return (IEAT.IDatabaseUpdatePlugin)(MemberwiseClone());
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // The script is only sent after the connection passes this check; otherwise the
                // result is false.
                if (!DBSU.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER PROCEDURE needs the procedure to exist already; if it doesn't, execution
                // fails and the method returns false. Every parameter has a default, so a call can
                // pass only the values it has. The column list lists ID fourth, after
                // IDInstallation, IDSystem and IDMechanicalPosition, and the VALUES list follows
                // the same order. When adding a column, add it at the same position in both lists.
                // Otherwise values land in the wrong columns or the counts differ.
                string query =
                    "ALTER PROCEDURE [keyGroups].[RestoreKeyGroupFromBackup]\r\n" +
                    "   @ID int = 0,\r\n" +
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
                    "\r\n" +
                    "AS    \r\n" +
                    "BEGIN\r\n" +
                    "    SET NOCOUNT OFF;\r\n" +
                    "\r\n" +
                    "    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, \r\n" +
                    "        CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, TotalOfElectronicKeys, RecordVersion)\r\n" +
                    "    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, \r\n" +
                    "        @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @TotalOfElectronicKeys, @RecordVersion)\r\n" +
                    "\r\n" +
                    "END;";

                Task<bool> task = DBSU.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait throws an AggregateException when the task faults, and the catch below
                // converts it to false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
