/*
 * Schema step 624 adds IDAux (int, NOT NULL, default 0) to whatever table name
 * DatabaseUtils.GetDBTableName returns for Cylinders.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00624 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// The ID is computed from GuidUtils.Create over the full type name and cached in _Guid, so
        /// renaming or moving the class changes the input.
        /// </summary>
        public override Guid ID { get { if (_Guid == default) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description { get { return "Add Field IDAux to the Cylinders Table"; } }
        public override int SchemaVersion { get { return 624; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default) { _ReleaseDateTime = new DateTime(2015, 3, 19); } return _ReleaseDateTime; } }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready for a command gives false without sending
                // anything.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
    
                string sqlQuery = string.Format("ALTER TABLE {0} ADD IDAux int NOT NULL DEFAULT 0;", DatabaseUtils.GetDBTableName("Cylinders"));
    
                var task=DatabaseUtils.ExecuteNonQuery(connection, sqlQuery);
                task.Wait();
                // Wait blocks the caller until the ALTER finishes; a fault surfaces as an
                // exception there and ends in the catch below.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
