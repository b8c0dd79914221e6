/*
 * Adds a RecordVersion column to Cylinders as schema version 10588. It follows the same path as
 * the other update plugins: check the connection, execute, wait, then return the bool.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10588 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Add the RecordVersion to the cylinder table";

        public override int SchemaVersion => 10588;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 2, 9);

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // NOT NULL with DEFAULT 1 gives every existing row the value 1. SetCylinderField
                // later increments this column on each update. A second run errors on the server
                // because the column then already exists.
                string Statement = @"ALTER TABLE Cylinders Add RecordVersion integer not null default 1;";
                Task<bool> TaskResult = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Statement);
                TaskResult.Wait();
                return TaskResult.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
