/*
 * Schema update 10026 rewrites [adminTool].[CreateConfiguration] so that it inserts a
 * Configuration row carrying only the AACompanyCode value. ApplyUpdate checks the connection,
 * sends the ALTER PROCEDURE text and waits for its bool result.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10026 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Modify adminTool.CreateConfiguration stored procedure";
        public override int SchemaVersion => 10026;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 10) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Every other Configuration column takes its default or NULL on insert, so a NOT
                // NULL column without a default would make calls to the procedure fail. NOCOUNT ON
                // keeps the INSERT's row-count message from reaching the caller. ALTER requires
                // the procedure to exist already.
                const string sql = "ALTER PROCEDURE [adminTool].[CreateConfiguration]    \r\n" +
                                   "    @AACompanyCode tinyint\r\n" +
                                   "AS\r\n" +
                                   "BEGIN\r\n" +
                                   "   SET NOCOUNT ON;\r\n" +
                                   "   INSERT INTO Configuration (AACompanyCode) VALUES (@AACompanyCode);\r\n" +
                                   "END;";

                // The command runs asynchronously and is awaited synchronously just below.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Exceptions, including an AggregateException rethrown by Wait, come back as
                // false.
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
