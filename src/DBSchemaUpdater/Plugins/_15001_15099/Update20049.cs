/*
 * Drops every stored procedure in the backupRequests schema by building one batch of DROP
 * PROCEDURE statements from information_schema.routines and executing it. The identity properties
 * are cached on first read, the Applied state is kept in DatabaseUpdatePluginBase, and ApplyUpdate
 * checks the connection and then runs the command synchronously, reporting the outcome as a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update20049 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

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
                // The ID is computed once per instance from GuidUtils.DnsNamespace and the full
                // type name, e.g. DBSchemaUpdater.Plugins._15001_15099.Update20049, so renaming or
                // moving the class changes the input.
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
                return "Delete BackupRequests storedProcedures";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20049;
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
                // FOR XML PATH ('') concatenates one DROP statement per procedure into a single
                // string, and the trailing space in each piece keeps them apart: two procedures A
                // and B give 'DROP PROCEDURE [backupRequests].[A] DROP PROCEDURE
                // [backupRequests].[B] '.
                string stringCommand = @"
declare @sql varchar(max)

set @sql = (
select
    'DROP PROCEDURE [' + routine_schema + '].[' + routine_name + '] ' 
from 
    information_schema.routines where routine_schema = 'backupRequests' and routine_type = 'PROCEDURE'
FOR XML PATH ('')
)

exec (@sql)
";
                Task<bool> taskToReturnQuery = DatabaseUtils.ExecuteNonQuery(connection, stringCommand);
                // Wait blocks the calling thread until the command ends; an exception it raises
                // arrives wrapped in an AggregateException, which the catch below turns into
                // false.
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
