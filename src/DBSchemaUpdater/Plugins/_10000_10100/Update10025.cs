/*
 * Schema update 10025 drops two columns from the Configuration table with a single ALTER TABLE
 * statement. The outcome is reported as a bool, and ID and ReleaseDateTime are computed lazily and
 * cached.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10025 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Delete CWMDCS fields from Configuration Data Table";
        public override int SchemaVersion => 10025;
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

                // Unlike 10023 and 10024, no default constraint is removed first, so a default
                // bound to either column blocks the drop. Both columns are named in one statement,
                // which fails as a whole if either column is missing or blocked.
                const string sql = "ALTER TABLE Configuration DROP Column CLIQWebManagerDCSBaseURL, CLIQWebManagerDCSCertificatePassword;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception along the way turns into false.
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
