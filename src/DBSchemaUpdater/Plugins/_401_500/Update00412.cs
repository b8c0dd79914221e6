/*
 * Schema update 412 moves the procedure for the next master key hardware ID from the counters
 * schema to companyCounters, keyed by company code. ApplyUpdate drops the old procedure and then
 * creates the new one. Only the CREATE decides the result. ID and ReleaseDateTime are computed on
 * first read and cached in their fields.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00412 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is derived from the full type name and cached, so moving or renaming the
                // class changes it.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Delete the [counters.GetNextMasterAAKeyHWUID] stored procedure and create the [companyCounters.GetNextMasterAAKeyHWUID] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 412; }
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
            // MemberwiseClone makes a shallow copy that carries the cached ID and date, so the
            // clone does not recompute them.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
		// A connection that is not ready yields false before any SQL runs.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                var strSQLCommand = string.Format(@"DROP PROCEDURE [counters].[GetNextMasterAAKeyHWUID]");
                // If the old procedure cannot be dropped and the task faults, Wait throws and the
                // catch returns false, so the CREATE never runs.
                DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand).Wait();	

                // The UPDATE returns the pre-increment value itself, in the same statement, for
                // example 10 is returned and 11 is stored.
                strSQLCommand = string.Format(@"CREATE PROCEDURE [companyCounters].[GetNextMasterAAKeyHWUID]
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextMasterAAKeyHWUID = NextMasterAAKeyHWUID + 1 OUTPUT deleted.NextMasterAAKeyHWUID WHERE AACompanyCode = @AACompanyCode
END;", DatabaseUtils.GetDBTableName("CompanyCounters"), DatabaseUtils.GetDBTableName("CompanyCounters"));
                // This call only creates the procedure. The OUTPUT rows are produced later, each
                // time the procedure is executed.
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed, so failure reaches the caller only as false.
                return false;
            }
        }
    }
}
