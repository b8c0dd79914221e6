/*
 * Schema update 10027 rewrites [adminTool].[UpdateDCSSettings] so that it writes the two
 * connection settings of the Configuration row for one AACompanyCode. ApplyUpdate checks the
 * connection, sends the ALTER PROCEDURE text and blocks on its bool result.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10027 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Modify adminTool.UpdateDCSSettings stored procedure";
        public override int SchemaVersion => 10027;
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

                // The UPDATE writes DCSBaseURL and DCSCertificatePassword, which carry those names
                // only after Update10022 has renamed them, so this update depends on that one.
                // Omitted arguments reset the columns. A call passing only @AACompanyCode = 3
                // stores the empty default URL and NULL in every Configuration row whose code is
                // 3, and updates nothing if no row has that code.
                const string sql = "ALTER PROCEDURE [adminTool].[UpdateDCSSettings]\r\n" +
                                   "    @DCSBaseURL char(200) = '',\r\n" +
                                   "    @DCSCertificatePassword varbinary(32) = null,    \r\n" +
                                   "    @AACompanyCode tinyint\r\n" +
                                   "AS\r\n" +
                                   "BEGIN\r\n" +
                                   "   SET NOCOUNT ON;\r\n" +
                                   "   UPDATE Configuration SET DCSBaseURL = @DCSBaseURL, DCSCertificatePassword = @DCSCertificatePassword WHERE AACompanyCode = @AACompanyCode;\r\n" +
                                   "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception is reported as false instead of propagating.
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
