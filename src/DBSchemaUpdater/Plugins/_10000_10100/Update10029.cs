/*
 * Schema update 10029 drops a second stored procedure from the configuration schema in one
 * statement and returns whether it succeeded.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10029 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Drop the configuration.GetCLIQGoSerialNumberRangeTo stored procedure";
        public override int SchemaVersion => 10029;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 10) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Stops with false when the connection cannot run a command, so no SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The statement fails if the procedure no longer exists, so this update cannot be
                // repeated successfully.
                const string sql = "DROP PROCEDURE [configuration].[GetCLIQGoSerialNumberRangeTo];";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Wait makes the asynchronous command synchronous, and Result supplies the
                // returned bool.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, including one from a missing procedure, maps to false.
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
