/*
 * Adds the [configuration].[UpdateCLIQGoSerialNumberRangeTo] stored procedure, which overwrites
 * the upper serial number range bound for one company code. ApplyUpdate checks that the connection
 * can run a command and formats the CREATE statement with the resolved configuration table name.
 * It executes the statement synchronously and reports any exception as false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00471 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                // A default Guid means the ID has not been computed yet; the first read derives it
                // from the full type name.
                if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); }
                return this._Guid;
            }
        }
        public override string Description => "Create the [configuration.UpdateCLIQGoSerialNumberRangeTo] stored procedure";
        public override int SchemaVersion => 471;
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
                // Fails if the procedure already exists. Every row matching @AACompanyCode gets
                // the new upper bound. A company code with no row leaves the table unchanged and
                // raises no error. SET NOCOUNT ON suppresses the row count message for callers.
                string sqlCommand = string.Format(
                      "CREATE PROCEDURE [configuration].[UpdateCLIQGoSerialNumberRangeTo]\r\n" +
                      "@AACompanyCode tinyint,\r\n" +
                      "@CLIQGoSerialNumberRangeTo bigint\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT ON;\r\n" +
                      "   Update {0} SET CLIQGoSerialNumberRangeTo = @CLIQGoSerialNumberRangeTo WHERE AACompanyCode = @AACompanyCode \r\n" +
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
