/*
 * A schema update plugin at version 20059 that removes the sessions schema. It follows the same
 * pattern as its neighbours: a cached ID and release date, a shallow Clone, and an ApplyUpdate
 * that runs one statement synchronously and reports success as a bool, with exceptions turned into
 * false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update20059 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description => "DROP SCHEMA Sessions";
        public override int SchemaVersion => 20059;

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

                // DROP SCHEMA fails while the schema still contains objects. The procedures
                // removed by the 20058 plugin therefore have to be gone before this runs;
                // otherwise the method returns false.
                const string tsql = "DROP SCHEMA sessions";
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
