/*
 * Registers the schema update that creates a stored procedure overwriting the server, database,
 * user name and password of the row with a given company code. It follows the plugin pattern used
 * across this range: identity fields cached on first read, a readiness check, then a blocking run
 * of one batch.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00265 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Creation of the Stored Procedure [secureDatabaseConnections].[UpdateConnection] "; }
        }

        public override int SchemaVersion
        {
            get { return 265; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 22);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy; any values already cached in the fields are kept in the clone.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // AACompanyCode is only the lookup key and is never changed. Because of the unique
                // index from version 263, at most one row is changed. If no row has
                // @AACompanyCode, the UPDATE changes nothing and raises no error, and with NOCOUNT
                // on no row-count message is sent either.
                string sql = string.Format(@"CREATE PROCEDURE [secureDatabaseConnections].[UpdateConnection]
    @Server char(100),
    @ConnectionDatabase char(50),
    @Username char(50),
    @ConnectionPassword varbinary(max),
    @AACompanyCode tinyint
AS 
BEGIN    
    SET NOCOUNT ON;
    UPDATE SecureDatabaseConnections SET 
        Server = @Server,
        ConnectionDatabase = @ConnectionDatabase,
        Username = @Username,
        ConnectionPassword = @ConnectionPassword
WHERE AACompanyCode = @AACompanyCode;
END;");

                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
            }
            return false;
        }
    }
}
