/*
 * Schema update plugin that adds a non-nullable IsMaster bit column to the Installations table.
 * ApplyUpdate checks the connection and builds one ALTER TABLE statement, getting the table name
 * from DatabaseUtils.GetDBTableName. It then runs the statement and waits synchronously for the
 * bool result.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00254 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;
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
                return @"Add field IsMaster to dbo.Installations table ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 254;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 19);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so the cached ID and release date travel with
            // the clone and need not be recomputed.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // NOT NULL needs the DEFAULT 0. SQL Server fills the new column for rows already
                // in the table, so every existing installation reads IsMaster = 0 afterwards.
                // Without the default, adding a NOT NULL column to a table that already has rows
                // would be rejected.
                string sqlCommand =
                    String.Format(
                        "ALTER TABLE {0} ADD IsMaster BIT NOT NULL DEFAULT 0;",
                        DatabaseUtils.GetDBTableName("Installations"));
                System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);                
                t.Wait();
                return t.Result;
            }
            catch
            {
                // Any exception, including one thrown by Wait for a faulted task, is reported only
                // as false, and the error detail is not kept.
                return false;
            }
        }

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
    }
}
