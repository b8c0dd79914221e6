/*
 * Removes the SetAssemblyClientVersion procedure from the configuration schema as schema version
 * 20063. ApplyUpdate checks the connection first, then runs the drop synchronously and passes back
 * the task's bool. Failures of any kind, thrown or reported, come back as false, and ID and
 * ReleaseDateTime are filled lazily per instance.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update20063 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description => "DROP PROCEDURE [configuration].[SetAssemblyClientVersion]";
        public override int SchemaVersion =>  20063;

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

                // Because the statement has no existence check, a database where this procedure
                // was already removed makes the update fail with false rather than skip.
                const string tsql = "DROP PROCEDURE configuration.SetAssemblyClientVersion;";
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
