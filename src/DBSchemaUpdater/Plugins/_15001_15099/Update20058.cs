/*
 * A schema update plugin at version 20058 that drops every stored procedure in the sessions schema
 * with one generated batch. ApplyUpdate checks the connection, sends the batch, blocks until it
 * completes and returns its result, mapping any exception to false. ID and ReleaseDateTime are
 * cached on first read.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update20058 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description => "Delete Sessions storedProcedures";
        public override int SchemaVersion => 20058;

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

                // The batch selects one 'DROP PROCEDURE [schema].[name] ' string per procedure
                // from information_schema.routines and joins them into @sql with FOR XML PATH(''),
                // then runs the whole list through exec. The trailing space in each piece keeps
                // the statements apart. For example, procedures A and B give 'DROP PROCEDURE
                // [sessions].[A] DROP PROCEDURE [sessions].[B] '.
                const string tsql = "declare @sql varchar(max)\r\n\r\nset @sql = (\r\nselect\r\n    'DROP PROCEDURE [' + routine_schema + '].[' + routine_name + '] ' \r\nfrom \r\n    information_schema.routines where routine_schema = 'sessions' and routine_type = 'PROCEDURE'\r\nFOR XML PATH ('')\r\n)\r\n\r\nexec (@sql)";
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
