/*
 * Schema update 416 creates the companyCounters procedure that hands out the next CLIQ serial
 * number per company. Unlike updates 411 to 414, it drops nothing first.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00416 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is built once from the full type name and then reused from _Guid.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Create the [companyCounters.GetNextCLIQSerialNumber] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 416; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 11, 3);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // The shallow copy shares the cached ID and date values with the original.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
		// A connection that is not ready makes the update fail before the CREATE.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                var strSQLCommand = string.Format(@"CREATE PROCEDURE [companyCounters].[GetNextCLIQSerialNumber]
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextCLIQSerialNumber = NextCLIQSerialNumber + 1 WHERE AACompanyCode = @AACompanyCode
   SELECT NextCLIQSerialNumber - 1 FROM {1} WHERE AACompanyCode = @AACompanyCode 
END;", DatabaseUtils.GetDBTableName("CompanyCounters"), DatabaseUtils.GetDBTableName("CompanyCounters"));
                // The procedure reads the NextCLIQSerialNumber column added at schema version 415,
                // so it needs that update first. Starting from the default 1, the first call
                // stores 2 and returns 1. If the procedure already exists, the CREATE fails.
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed and reported as false.
                return false;
            }
        }
    }
}
