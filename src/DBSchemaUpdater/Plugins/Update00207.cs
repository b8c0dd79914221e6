/*
 * Schema update 207: adds a Deleted bit column to the KeyHolders table, whose name is resolved
 * through GetDBTableName before being formatted into the ALTER TABLE text. ApplyUpdate runs the
 * command only on a ready connection and waits for it synchronously. It returns the task's result,
 * or false when the connection is not ready or something throws.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00207 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// default(Guid) doubles as the not-yet-built marker for this cache.
        /// </summary>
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
                return "Add the Deleted field to the KeyHolder table";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 207;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014,8,8);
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
                    // NOT NULL DEFAULT 0 fills every existing key holder row with 0, so all
                    // current key holders start as not deleted, and later inserts that omit the
                    // column also get 0.
                    string this_command = String.Format("ALTER TABLE {0} ADD Deleted Bit NOT NULL DEFAULT 0;", DatabaseUtils.GetDBTableName("KeyHolders"));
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
