/*
 * Adds an IDUser integer column to the AAKeys table as a numbered schema step; steps 10379 and
 * 10380 query and insert this column. ApplyUpdate runs the script on the caller's connection. It
 * returns the command's bool result, or false on any failure.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10375 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID {
            get
            {
                // The identifier is computed only while the field still holds Guid.Empty, and is
                // reused after that.
                if (this._Guid == Guid.Empty) this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description {
            get
            {
                return "Add IDUser field on AAKeys table";
            }
        }

        public override int SchemaVersion {
            get
            {
                return 10375;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime {
            get
            {
                if (this._ReleaseDateTime == null || this._ReleaseDateTime == DateTime.MinValue) this._ReleaseDateTime = new DateTime(2015, 12, 4);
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Existing keys get 0 through the NOT NULL default, which is the value that step
                // 10379's query selects on.
                string sql = @"ALTER TABLE AAKeys ADD IDUser INT NOT NULL DEFAULT 0;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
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
