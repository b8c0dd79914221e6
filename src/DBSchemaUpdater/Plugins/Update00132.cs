/*
 * Drops the ProgrammingInfo_SerialNumber column from the RemotePDs table as schema version 132,
 * freeing the name so version 133 can add it again with a character type. The table name comes
 * from DatabaseUtils.GetDBTableName, and the statement goes through the same readiness check,
 * blocking wait and false-on-exception path as the other updates.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00132 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Properties
        public override Guid ID { get { if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return this._Guid; } }
        public override string Description { get => "Remove the SerialNumber field as int in the RemotePDs table"; }
        public override int SchemaVersion { get => 132; }
        public override DateTime ReleaseDateTime { get { if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 7, 29); } return this._ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // SQL Server refuses to drop a column that is missing or still referenced by an
                // index or constraint. This must run before version 133, whose ADD of the same
                // column name fails while the column exists.
                string query = $"ALTER TABLE {DatabaseUtils.GetDBTableName("RemotePDs")} DROP COLUMN ProgrammingInfo_SerialNumber;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy of every field, including the cached _Guid and
        /// _ReleaseDateTime, so a clone reports the same ID without recomputing it.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
    }
}
