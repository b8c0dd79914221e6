/*
 * Adds the [configuration].[UpdateCLIQGoSerialNumberRangeFrom] stored procedure, which overwrites
 * the lower serial number range bound for one company code. ApplyUpdate checks the connection and
 * formats the CREATE statement with the resolved configuration table name. It then executes the
 * statement synchronously and turns any exception into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00469 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                // The first read computes the ID from the full type name and caches it; later
                // reads return the cached value.
                if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); }
                return this._Guid;
            }
        }
        public override string Description => "Create the [configuration.UpdateCLIQGoSerialNumberRangeFrom] stored procedure";
        public override int SchemaVersion => 469;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 11, 7); }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Because this is CREATE rather than ALTER, it fails when the procedure already
                // exists. The UPDATE touches every row whose AACompanyCode matches; with no match
                // it changes nothing and raises no error. SET NOCOUNT ON keeps row count messages
                // out of the result.
                string sqlCommand = string.Format(
                      "CREATE PROCEDURE [configuration].[UpdateCLIQGoSerialNumberRangeFrom]\r\n" +
                      "@AACompanyCode tinyint,\r\n" +
                      "@CLIQGoSerialNumberRangeFrom bigint\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT ON;\r\n" +
                      "   Update {0} SET CLIQGoSerialNumberRangeFrom = @CLIQGoSerialNumberRangeFrom WHERE AACompanyCode = @AACompanyCode \r\n" +
                      "END;",
                      DatabaseUtils.GetDBTableName("Configuration"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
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
