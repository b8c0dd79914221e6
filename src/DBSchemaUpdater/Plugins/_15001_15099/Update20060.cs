/*
 * A schema update plugin at version 20060 that drops the Sessions table. ApplyUpdate returns false
 * if the connection is not ready; otherwise it runs the DROP TABLE command, waits on its task and
 * returns its result. Any exception becomes false, and ID and ReleaseDateTime are computed on
 * first read and stored.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update20060 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description => "DROP TABLE Sessions";
        public override int SchemaVersion => 20060;

        private DateTime _ReleaseDateTime;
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

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The table name has no schema prefix, so it resolves against the connecting
                // user's default schema rather than the sessions schema dropped at 20059. A
                // missing table, or a foreign key that points at it, makes the drop fail and the
                // method return false.
                const string tsql = "DROP TABLE Sessions";
                var task = DatabaseUtils.ExecuteNonQuery(connection, tsql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
