/*
 * Defines schema step 10509, whose ApplyUpdate sends an ALTER PROCEDURE batch that redefines
 * [users].[IssueKeyToUser] with an extra @AllowNonProgrammed flag. The new procedure first claims
 * the user for the key, then claims the key for the user, and if the second update does not touch
 * exactly one row it resets the user's IDKey to 0 and selects 0; success selects 1. SchemaVersion
 * is fixed, ID and ReleaseDateTime are cached in fields, Applied and AppliedDateTime forward to
 * the base class, and any failure comes back as false.
 */
using System;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    /// <summary>
    /// Schema step 10509 redefines IssueKeyToUser so that, on request, a key can be issued even
    /// when it carries no programming data.
    /// </summary>
    public class Update10509 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID, left at the Guid default until the getter first computes it.
        /// </summary>
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is a name-based GUID from the type name and is cached on first read.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Change Stored Procedure [users].[IssueKeyToUser] to accept non programmed keys";
            }
        }

        /// <summary>
        /// Forwards to the base property, so the flag has one stored value whichever way it is
        /// reached.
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

        public override int SchemaVersion
        {
            get
            {
                return 10509;
            }
        }

        /// <summary>
        /// Set on the first read of ReleaseDateTime and returned unchanged afterwards.
        /// </summary>
        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 1, 26);
                return _ReleaseDateTime;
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

        /// <summary>
        /// Shallow copy: the cached value fields are duplicated, and any reference-typed base state
        /// would be shared.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready the step returns false and the procedure keeps
                // its previous definition.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The user is updated first. The user must be active, belong to the given
                // installation and hold no key (IDKey = 0). If exactly one row is not updated, the
                // procedure selects 0 and stops.
                string _SqlCommand = "ALTER PROCEDURE [users].[IssueKeyToUser]\r\n" +
                                    "@IDKey int = 0,\r\n" +
                                    "@IDInstallation int = 0,\r\n" +
                                    "@IDUser int = 0,\r\n" +
                                    "@AllowNonProgrammed Bit = 0\r\n" +
                                    "AS\r\n" +
                                    "BEGIN\r\n" +
                                    "   SET NOCOUNT OFF;   \r\n\r\n" +
                                    "   DECLARE @Rows int;\r\n" +
                                    "   SET @Rows = 0;\r\n\r\n" +
                                    "    UPDATE dbo.Users SET IDKey = @IDKey, RecordVersion = RecordVersion + 1 \r\n" +
                                    "      WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (Active = 1) AND (IDKey = 0);   \r\n" +
                                    "   IF (@@ROWCOUNT <> 1)\r\n" +
                                    "   BEGIN\r\n" +
                                    "      SELECT 0;\r\n" +
                                    "      RETURN;\r\n" +
                                    "   END\r\n\r\n" +
                                    "    IF (@AllowNonProgrammed = 0)\r\n" +
                                    "    BEGIN\r\n" +
                                    "       UPDATE dbo.AAKeys SET IDUser = @IDUser, RecordVersion = RecordVersion + 1      \r\n" +
                                    "            WHERE (ID = @IDKey) AND (Active = 1) AND (IDUser = 0) AND (Deleted = 0) AND ((KeyType = 1) OR (KeyType = 3)) AND (ProgrammingInfo_Mode = 2) \r\n" +
                                    "            AND (CLIQIdentity_Group != 0) AND (CLIQIdentity_ID != 0);\r\n" +
                                    "       SET @Rows = @@ROWCOUNT;\r\n" +
                                    "    END\r\n\r\n" +
                                    "    IF (@AllowNonProgrammed = 1)\r\n" +
                                    "    BEGIN\r\n" +
                                    "       UPDATE dbo.AAKeys SET IDUser = @IDUser, RecordVersion = RecordVersion + 1      \r\n" +
                                    "            WHERE (ID = @IDKey) AND (Active = 1) AND (IDUser = 0) AND (Deleted = 0) AND ((KeyType = 1) OR (KeyType = 3));\r\n" +
                                    "       SET @Rows = @@ROWCOUNT;\r\n" +
                                    "    END\r\n\r\n" +
                                    "   IF (@Rows <> 1)\r\n" +
                                    "   BEGIN\r\n" +
                                    "      UPDATE dbo.Users SET IDKey = 0, RecordVersion = RecordVersion + 1 \r\n" +
                                    "         WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (IDKey = @IDKey);\r\n" +
                                    "      SELECT 0\r\n" +
                                    "      RETURN;\r\n" +
                                    "   END\r\n   \r\n" +
                                    "   SELECT 1;\r\n" +
                                    "END;";

                // With @AllowNonProgrammed = 0 the key must also have ProgrammingInfo_Mode = 2 and
                // nonzero CLIQIdentity_Group and CLIQIdentity_ID; with 1 only the active,
                // unassigned, not deleted and KeyType 1 or 3 checks remain. Because the flag is a
                // nullable bit, a NULL runs neither branch, @Rows stays 0, and the user update is
                // undone by hand. For example, if key 5 already has IDUser 9, the key update
                // touches no row, the user's IDKey goes from 5 back to 0, and the result is 0.
                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                // Blocks until the ALTER completes.
                _Task.Wait();

                // The procedure's SELECT 0 or 1 is produced only when it is later executed; here
                // Result carries the outcome of the ALTER itself, and a faulted task has already
                // thrown from Wait into the catch.
                return _Task.Result;
            }
            catch
            {
                // Exceptions are swallowed, so a procedure that does not exist shows up only as
                // false.
                return false;
            }
        }
    }
}
