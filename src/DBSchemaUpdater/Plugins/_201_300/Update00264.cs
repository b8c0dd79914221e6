/*
 * Registers the schema update that creates a stored procedure inserting one row into
 * SecureDatabaseConnections from five parameters. ApplyUpdate checks the connection, runs the
 * CREATE PROCEDURE batch and waits for it, turning any exception into false.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00264 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Creation of the Stored Procedure [secureDatabaseConnections].[CreateConnection] "; }
        }

        public override int SchemaVersion
        {
            get { return 264; }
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

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        /// <summary>
        /// Returns true only when the task from ExecuteNonQuery finishes with true. A connection
        /// that is not ready, or any thrown exception, gives false.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The procedure does not check for an existing row before the INSERT. Calling it
                // twice with the same @AACompanyCode therefore fails on the unique index from
                // version 263; UpdateConnection from version 265 is the way to change an existing
                // row. The parameter sizes match the table columns from version 262.
                string sql = string.Format(@"CREATE PROCEDURE [secureDatabaseConnections].[CreateConnection]
    @Server char(100),
    @ConnectionDatabase char(50),
    @Username char(50),
    @ConnectionPassword varbinary(max),
    @AACompanyCode tinyint
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO SecureDatabaseConnections (Server, ConnectionDatabase, Username, ConnectionPassword, AACompanyCode)
   VALUES (@Server, @ConnectionDatabase, @Username, @ConnectionPassword, @AACompanyCode);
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
