/*
 * Schema update 10021 replaces the body of [users].[SetUserRightsByID] with an insert-or-update of
 * one user's rights for one installation. ApplyUpdate checks the connection, sends the ALTER
 * PROCEDURE text as a single command and blocks on its bool result. ID and ReleaseDateTime are
 * computed lazily and cached in the two private fields.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10021 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// The first read builds the ID from GuidUtils and the type name and stores it; later reads
        /// return the stored value.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Edit Stored Procedure [users].[SetUserRightsByID] to return the number of rows affected";
        public override int SchemaVersion => 10021;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 9) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unusable connection yields false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // NOCOUNT OFF lets callers of the procedure see the affected-row count: 1 after
                // the INSERT for a new (IDUser, IDInstallation) pair, or the number of matching
                // rows after the UPDATE of an existing one. ALTER requires the procedure to exist
                // already. @IDInstallation has no default, so every call must pass it, while
                // @IDUser falls back to 0 and @Rights to NULL.
                const string sql = "ALTER PROCEDURE [users].[SetUserRightsByID]\r\n" +
                    "   @IDUser int = 0,\r\n" + 
                    "   @Rights varbinary(8000) = null,\r\n" +
                    "    @IDInstallation int   \r\n" + 
                    "AS\r\n" + 
                    "BEGIN\r\n" + 
                    "   SET NOCOUNT OFF;\r\n" + 
                    "    IF NOT EXISTS (SELECT IDUser FROM dbo.UserRights WHERE (IDUser = @IDUser) AND (IDInstallation = @IDInstallation))\r\n" + 
                    "      BEGIN         \r\n" + 
                    "         INSERT INTO dbo.UserRights (IDUser, Rights, IDInstallation) VALUES(@IDUser, @Rights, @IDInstallation)\r\n" + 
                    "      END\r\n" + 
                    "   ELSE\r\n" + 
                    "      BEGIN\r\n" + 
                    "         UPDATE dbo.UserRights SET dbo.UserRights.Rights = @Rights WHERE (IDUser = @IDUser) AND (IDInstallation = @IDInstallation)\r\n" + 
                    "      END\r\n" + 
                    "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }

        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }
    }
}
