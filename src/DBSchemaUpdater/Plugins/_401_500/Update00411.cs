/*
 * Schema update 411 drops the procedure that hands out the next electronic product ID from the
 * counters schema and recreates it under companyCounters, keyed by a company code. ApplyUpdate
 * runs the DROP and then the CREATE on the same connection. Its return value comes from the CREATE
 * alone.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00411 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // An empty Guid means the value has not been computed yet. The input is the full
                // type name, so renaming or moving the class gives a different ID.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Delete the [counters.GetNextIDElectronicProduct] stored procedure and create the [companyCounters.GetNextIDElectronicProduct] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 411; }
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
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
		// If the connection is not ready, the update reports failure without running any SQL.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                var strSQLCommand = string.Format(@"DROP PROCEDURE [counters].[GetNextIDElectronicProduct]");
                // The DROP's boolean result is not checked. Only a fault, which Wait rethrows,
                // stops the update, through the catch below.
                DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand).Wait();	

                strSQLCommand = string.Format(@"CREATE PROCEDURE [companyCounters].[GetNextIDElectronicProduct]
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextIDElectronicProduct = NextIDElectronicProduct + 1 WHERE AACompanyCode = @AACompanyCode
   SELECT NextIDElectronicProduct - 1 FROM {1} WHERE AACompanyCode = @AACompanyCode 
END;", DatabaseUtils.GetDBTableName("CompanyCounters"), DatabaseUtils.GetDBTableName("CompanyCounters"));
                // Both placeholders receive the same table name, and any literal brace added to
                // the SQL must be doubled for string.Format. The procedure increments the counter
                // and then reads it back minus one, so a stored 10 becomes 11 and 10 is returned.
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Every exception becomes false, so the caller learns only that this step failed.
                return false;
            }
        }
    }
}
