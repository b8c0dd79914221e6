/*
 * Adds a Replaced column to the ElectronicKeys table as a NOT NULL tinyint with a default of 0. It
 * uses the same plugin shape as the other schema steps: a cached name-based ID, fixed version and
 * release date, an ApplyUpdate that runs one command and blocks on it, and applied state forwarded
 * to the base class.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00523 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region general properties
        private Guid _Guid = default(Guid);
        public override System.Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Built from the full type name on first read and then cached in _Guid.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        private DateTime _ReleaseDateTime;
        public override string Description { get { return "Add Replaced field to [ElectronicKeys]"; } }

        public override int SchemaVersion { get { return 523; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set once on first read; the default DateTime marks it as unset.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 12, 01);
                return _ReleaseDateTime;
            }
        }
        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing runs unless the connection is ready; otherwise the result is false.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // With NOT NULL plus a DEFAULT, SQL Server fills every existing row with 0
                    // when the column is added. A second run fails because the column already
                    // exists. The table name comes from DatabaseUtils.GetDBTableName rather than
                    // being written into the string.
                    string command = string.Format("ALTER TABLE {0} ADD Replaced tinyint NOT NULL DEFAULT 0;", DatabaseUtils.GetDBTableName("ElectronicKeys"));
                    var t = DatabaseUtils.ExecuteNonQuery(connection, command);
                    // Blocks until the command ends; a faulted task throws here.
                    t.Wait();
                    return t.Result;
                }
                return false;
            }
            catch
            {
                // Any exception, including one raised by the ALTER, ends as false.
                return false;
            }
        }
        /// <summary>
        /// Reads and writes go straight to the base class's Applied.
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
    }
}
