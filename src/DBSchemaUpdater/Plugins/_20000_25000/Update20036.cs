/*
 * Drops the [remotePDs].[CreateRemotePD] stored procedure from the schema. ApplyUpdate checks the
 * connection, runs the DROP synchronously and returns the executor's bool, with any exception
 * mapped to false. ID and ReleaseDateTime are computed on first read and then reused.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20036 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override String Description => "Delete the old stored procedure [remotePDs].[CreateRemotPD]";

        public override int SchemaVersion => 20036;

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get { 
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                }
                return _ReleaseDateTime;
            }
                
        }

        public  IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {

                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // DROP PROCEDURE without IF EXISTS raises an error when the procedure does not
                // exist, so this update relies on it still being present.
                String SQLCommand =
                    @"DROP PROCEDURE [remotePDs].[CreateRemotePD];";

                // Wait turns a faulted task into an exception, which the catch maps to false.
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();
                return (task.Result);
            }
            catch
            {
                return false;
            }
        }
    }
}
