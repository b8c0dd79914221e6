/*
 * Adds the [configuration].[GetCLIQGoSerialNumberRangeTo] stored procedure, which reads the upper
 * serial number range bound for one company code from the configuration table. ApplyUpdate checks
 * the connection, builds the CREATE statement around the resolved table name, runs it and waits.
 * Any exception is mapped to false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00470 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); }
                return this._Guid;
            }
        }
        public override string Description => "Create the [configuration.GetCLIQGoSerialNumberRangeTo] stored procedure";
        public override int SchemaVersion => 470;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set on the first read and reused afterwards, in the same way as the ID.
                if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 11, 7); }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy, so the cached _Guid and _ReleaseDateTime values carry over
            // into the clone.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // CREATE PROCEDURE requires that no procedure with this name exists yet. {0} takes
                // the name GetDBTableName returns for Configuration. A call with an unknown
                // company code yields an empty result set.
                string sqlCommand = string.Format(
                      "CREATE PROCEDURE [configuration].[GetCLIQGoSerialNumberRangeTo]\r\n" +
                      "@AACompanyCode tinyint\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT ON;\r\n" +
                      "   SELECT CLIQGoSerialNumberRangeTo FROM {0} WHERE AACompanyCode = @AACompanyCode \r\n" +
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
