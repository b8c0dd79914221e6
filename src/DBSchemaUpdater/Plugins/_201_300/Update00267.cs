/*
 * Registers the schema update that creates a stored procedure reading the
 * SecureDatabaseConnections row for one company code. It has the same structure as the other
 * plugins: a cached ID and release date, a clone that copies those fields, and a synchronous
 * ApplyUpdate.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00267 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Creation of the Stored Procedure [secureDatabaseConnections].[GetConnectionByAACompanyCode] "; }
        }

        public override int SchemaVersion
        {
            get { return 267; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 8, 5);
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

                // SELECT * returns every column, including the ConnectionPassword bytes, so
                // callers get the stored value as it is. Because of the unique index from version
                // 263, the result has zero or one row. CREATE fails if the procedure already
                // exists.
                string sql = string.Format(@"CREATE PROCEDURE [secureDatabaseConnections].[GetConnectionByAACompanyCode]
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM SecureDatabaseConnections WHERE AACompanyCode = @AACompanyCode;
END;");

                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Waiting here keeps the update sequential: ApplyUpdate does not return until the
                // CREATE has finished or failed.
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
