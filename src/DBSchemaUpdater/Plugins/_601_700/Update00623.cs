/*
 * Adds an IDAux int column, NOT NULL with default 0, to the table that
 * DatabaseUtils.GetDBTableName maps MechanicalKeys to, as schema step 623. ApplyUpdate checks the
 * connection and sends one ALTER TABLE through DatabaseUtils.ExecuteNonQuery. It then blocks until
 * the task ends and returns the task's bool, turning every exception into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00623 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID { get { if (_Guid == default) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description { get { return "Add Field IDAux to the MechanicalKeys Table"; } }
        public override int SchemaVersion { get { return 623; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default) { _ReleaseDateTime = new DateTime(2015, 3, 19); } return _ReleaseDateTime; } }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
    
                // Because the column is NOT NULL with a default, SQL Server fills existing rows
                // with 0 instead of rejecting the change.
                string sqlQuery = string.Format("ALTER TABLE {0} ADD IDAux int NOT NULL DEFAULT 0;", DatabaseUtils.GetDBTableName("MechanicalKeys"));
    
                var task=DatabaseUtils.ExecuteNonQuery(connection, sqlQuery);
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
