/*
 * Schema update 10028 drops one stored procedure from the configuration schema and reports the
 * outcome of that single statement as a bool.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10028 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Drop the configuration.GetCLIQGoRangeFrom stored procedure";
        public override int SchemaVersion => 10028;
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

                // DROP PROCEDURE has no existence check here, so it fails when the procedure is
                // already absent, and a repeated run ends in failure rather than doing nothing.
                const string sql = "DROP PROCEDURE [configuration].[GetCLIQGoSerialNumberRangeFrom];";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks the caller until the drop completes; a fault is rethrown as an
                // AggregateException.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // The exception is converted to false for the caller.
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
