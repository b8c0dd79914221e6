/*
 * Drops the BackupRequests table by its unqualified name. Identity properties are cached on first
 * read, the Applied state lives in DatabaseUpdatePluginBase behind the explicit interface members,
 * and ApplyUpdate checks the connection before running one blocking command and returning a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update20051 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        /// <summary>
        /// The explicit interface members forward to the base properties, so reads through
        /// IDatabaseUpdatePlugin and through the base class see one shared value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }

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

        public override string Description
        {
            get
            {
                return "DROP TABLE BackupRequests";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20051;
            }
        }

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
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // The name has no schema prefix, so SQL Server resolves it against the connecting
                // user's default schema and then dbo; the statement fails if no such table exists,
                // so a second run fails too.
                string stringCommand = @"DROP TABLE BackupRequests";
                Task<bool> taskToReturnQuery = DatabaseUtils.ExecuteNonQuery(connection, stringCommand);
                // Waiting makes the method synchronous; a task that faults throws an
                // AggregateException here, which the catch maps to false.
                taskToReturnQuery.Wait();
                return taskToReturnQuery.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
