/*
 * Registers schema update 10597, which adds WorkingSystemIDInstallation and WorkingSystemIDSystem
 * to the Sessions table, mirroring update 10596 for Users. ApplyUpdate checks the connection,
 * sends one ALTER TABLE, waits for it, and returns its result or false on an exception.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10597 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields and properties
        private Guid _Guid;
        /// <summary>
        /// Cached after the first read. The input to Create is the class's full name, so each
        /// plugin class gets its own value.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Add the WorkingSystem IDInstallation and IDSystem fields to the sessions table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10597;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 2, 15);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Returns a memberwise copy that carries the cached ID, the release date and the applied
        /// state kept in the base.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion Fields and properties

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Every existing session row receives 0 in both new columns through the defaults,
                // which is what lets NOT NULL columns be added to a table that already has rows.
                // If either column already exists, the statement fails.
                string query = @"ALTER TABLE Sessions Add WorkingSystemIDInstallation int not null default 0, WorkingSystemIDSystem int not null default 0;";
                // Execute a command
                Task<bool> TExec = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the statement ends. A failure surfaces as an exception that the
                // catch converts to false.
                TExec.Wait();
                return TExec.Result;
            }
            catch
            {
                // Any exception, including AggregateException from Wait, ends as false without
                // further detail.
                return false;
            }
        }
    }
}
