/*
 * Schema update 10020 removes one stored procedure from the installations schema. Callers identify
 * it through ID, SchemaVersion and ReleaseDateTime, run it with ApplyUpdate, and record completion
 * through the Applied and AppliedDateTime members inherited from DatabaseUpdatePluginBase.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10020 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Built on first read from the full type name and cached in _Guid; the empty Guid is the
        /// "not yet computed" marker, so only an empty result would be recomputed on later reads.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Drop Stored Procedure [installations].[AssignResellerToInstallation]";
        public override int SchemaVersion => 10020;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 8) : _ReleaseDateTime;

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

                const string sql = "DROP PROCEDURE [installations].[AssignResellerToInstallation] ;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks until the command task finishes; a fault inside the task is rethrown here
                // as an AggregateException.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, such as one raised when the procedure is already gone, is
                // reported as false instead of being thrown.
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
