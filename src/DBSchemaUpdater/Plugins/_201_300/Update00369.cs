/*
 * Defines a schema update plugin for version 369 that drops the Features_SysLogExpirationTime
 * column from the ElectronicProducts table. The plugin exposes a stable ID, a description and a
 * release date. ApplyUpdate first checks that the connection is ready, then runs the ALTER
 * statement synchronously. It reports success as a bool and never throws. Applied flags are
 * forwarded to the base class through explicit interface members.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00369 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        #region Properties

        public override Guid ID
        {
            get
            {
                // The ID is derived from the type's full name on first access, so it stays the
                // same across runs.
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Alter Electronic Products System Table to drop SysLogExpirationTime, because is repeated"; }
        }

        public override int SchemaVersion
        {
            get { return 369; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Lazily cached; default(DateTime) marks it as unset.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 10, 22);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // Returns false and skips the command when the connection cannot execute.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The table name is resolved by GetDBTableName, while the column name is fixed. If
                // the column is already gone, SQL Server raises an error, which the catch turns
                // into false.
                string query = string.Format("ALTER TABLE {0} DROP COLUMN Features_SysLogExpirationTime;",
                    DatabaseUtils.GetDBTableName("ElectronicProducts"));

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Waits synchronously; a faulted task rethrows here and is handled below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception becomes a false result.
                return false;
            }
        }

        #region --- Interface Members ---

        /// <summary>
        /// Passes through to the base class's Applied state.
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

        #endregion --- Interface Members ---        
    }
}
