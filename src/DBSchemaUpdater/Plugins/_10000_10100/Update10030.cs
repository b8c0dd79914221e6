/*
 * Schema update 10030 drops a third stored procedure from the configuration schema and reports the
 * outcome of that single statement as a bool.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10030 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Drop the configuration.UpdateCLIQGoSerialNumberRangeFrom stored procedure";
        public override int SchemaVersion => 10030;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 10) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection yields false before the drop is attempted.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // No IF EXISTS guard is used, so the drop fails once the procedure is gone, for
                // example on a second run.
                const string sql = "DROP PROCEDURE [configuration].[UpdateCLIQGoSerialNumberRangeFrom];";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks until the drop finishes; Result is the command's bool outcome.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Exceptions are not rethrown; the caller only sees false.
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
