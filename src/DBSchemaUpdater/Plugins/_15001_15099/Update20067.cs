/*
 * Removes the CheckIfEmailsHasBeenSent procedure from the configuration schema as schema version
 * 20067. The class repeats the shared plugin shape: a type-name-derived ID and a release date,
 * both cached on first read, and a shallow Clone. Its ApplyUpdate runs one blocking command and
 * returns true only when that command reports success.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update20067 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description => "DROP PROCEDURE configuration.CheckIfEmailsHasBeenSent";
        public override int SchemaVersion =>  20067;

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

                // Unlike the neighbouring plugins, this statement has no trailing semicolon. It is
                // still a single complete statement, and a missing procedure still makes it fail
                // and return false.
                const string tsql = "DROP PROCEDURE configuration.CheckIfEmailsHasBeenSent";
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
