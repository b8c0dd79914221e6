/*
 * Adds a char(20) ProgrammingInfo_SerialNumber column and a char(25) Label column to the RemotePDs
 * table as schema version 133. It relies on version 132 having dropped the old column of that
 * name, and the stored procedures rewritten in versions 134 and 135 refer to both new columns.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00133 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Properties
        public override Guid ID { get { if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return this._Guid; } }
        public override string Description { get => "Add the SerialNumber as string and the Label to the RemotePDs table"; }
        public override int SchemaVersion { get => 133; }
        public override DateTime ReleaseDateTime { get { if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 7, 29); } return this._ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection fails the readiness check, no SQL is sent and the method
                // returns false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Both columns are declared without NOT NULL or DEFAULT, so existing rows hold
                // NULL in them. char is fixed length, so a shorter value is stored padded with
                // spaces to 20 or 25 characters.
                string query = $"ALTER TABLE {DatabaseUtils.GetDBTableName("RemotePDs")} ADD ProgrammingInfo_SerialNumber Char(20), Label char(25);";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
    }
}
