/*
 * Redefines the [adminTool].[CreateConfiguration] stored procedure so it takes the two CLIQGo
 * serial number range values and inserts them along with the other configuration columns. ID,
 * SchemaVersion and ReleaseDateTime describe the step. ApplyUpdate checks the connection, runs one
 * SQL batch and waits for it. Any failure comes back as false rather than as an exception.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00467 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                // A default Guid means the value has not been computed yet. The first read derives
                // it from the full type name and caches it.
                if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); }
                return this._Guid;
            }
        }
        public override string Description => "Alter stored procedure [adminTool].[CreateConfiguration] to add CLIQGoSerialNumberRangeFrom and CLIQGoSerialNumberRangeTo";
        public override int SchemaVersion => 467;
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
            // MemberwiseClone copies the cached fields as well, so a clone made after the first
            // read keeps the same ID.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // ALTER PROCEDURE replaces the whole definition, so the procedure must already
                // exist and every parameter is restated. The range parameters are bigint because
                // the default 4294967295 exceeds the int maximum of 2147483647. @AACompanyCode has
                // no default, so every caller must pass it.
                string sqlCommand =
                      "ALTER PROCEDURE [adminTool].[CreateConfiguration] \r\n" +
                      "   @UIDefaultTheme char(30) = 'Light',   \r\n" +
                      "   @DCSBaseURL char(200) = '',\r\n" +
                      "    @DCSCertificatePassword varbinary(32) = null,\r\n" +
                      "    @CLIQGoSerialNumberRangeFrom bigint = 1,\r\n" +
                      "    @CLIQGoSerialNumberRangeTo bigint = 4294967295,\r\n" +
                      "    @AACompanyCode tinyint\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT ON;\r\n" +
                      "   INSERT INTO Configuration (UIDefaultTheme,DCSBaseURL,DCSCertificatePassword,AACompanyCode,CLIQGoSerialNumberRangeFrom,CLIQGoSerialNumberRangeTo) \r\n" +
                      "    VALUES (@UIDefaultTheme,@DCSBaseURL,@DCSCertificatePassword,@AACompanyCode,@CLIQGoSerialNumberRangeFrom,@CLIQGoSerialNumberRangeTo);\r\n" +
                      "END;" ;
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
