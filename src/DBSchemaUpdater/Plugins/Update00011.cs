/*
 * Schema update 11: appends a NextIDDownloader integer column to the resolved Counters table.
 * ApplyUpdate builds the ALTER TABLE text and runs it only when the connection reports ready. It
 * then blocks until the command completes and returns the task's result; an unready connection or
 * an exception yields false.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00011 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        private DateTime _ReleaseDateTime;
        public override string Description
        {
            get
            {
                return "Add the NextIDDownloader to the Counters Table";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 11;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // A default DateTime means the date is not set yet, so the first read stores it
                // and later reads return the stored value.
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014,7,9);
                }
                return this._ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // NOT NULL with DEFAULT 1 makes the server fill every existing Counters row
                    // with 1, so the column starts at 1 like the counters that SetInitialCounters
                    // seeds in schema version 13.
                    string this_command = String.Format("ALTER TABLE {0} ADD NextIDDownloader INT NOT NULL DEFAULT 1;", DatabaseUtils.GetDBTableName("Counters"));
                    var task = DatabaseUtils.ExecuteNonQuery(connection, this_command);
                    task.Wait();
                    return task.Result;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
