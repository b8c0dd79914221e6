/*
 * Registers the schema update that creates a stored procedure deleting the
 * SecureDatabaseConnections row for a company code. The identity values are computed once per
 * instance and kept in fields. ApplyUpdate blocks on the SQL execution and returns false on a
 * connection that is not ready or on any exception.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00266 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Creation of the Stored Procedure [secureDatabaseConnections].[DeleteConnection] "; }
        }

        public override int SchemaVersion
        {
            get { return 266; }
        }

        /// <summary>
        /// Like _Guid, this keeps its default value until the property is first read, so the
        /// default marks it as not yet computed.
        /// </summary>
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

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // AACompanyCode is unique after version 263, so one call removes at most one row.
                // An unknown code deletes nothing and is not an error.
                string sql = string.Format(@"CREATE PROCEDURE [secureDatabaseConnections].[DeleteConnection]
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM SecureDatabaseConnections WHERE AACompanyCode = @AACompanyCode;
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
