/*
 * Replaces the counters.GetNextIDAAKey procedure with a per-company one in the companyCounters
 * schema. The new procedure takes a tinyint company code, increments that company's NextIDAAKey in
 * CompanyCounters, and selects the value from before the increment. The DROP runs before the
 * CREATE, each as its own command, and the step returns the CREATE's result.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using SQLServerConnection = System.Data.SqlClient.SqlConnection;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00410 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Built once from GuidUtils.DnsNamespace and the full type name and cached; a
                // renamed class gets another ID.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        public override string Description
        {
            get
            {
                return "Delete the [counters.GetNextIDAAKey] stored procedure and create the [companyCounters.GetNextIDAAKey] stored procedure";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // This step follows the same pattern as 407 to 409, here for the NextIDAAKey
                // counter.
                return 410;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014, 11, 3);
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy with the cached ID and release date.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false and changes nothing if the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // A missing procedure makes this DROP throw through Wait, so the step returns
                // false and the CREATE is skipped.
                var SQLQuery = string.Format(@"DROP PROCEDURE [counters].[GetNextIDAAKey]");
                DatabaseUtils.ExecuteNonQuery(connection, SQLQuery).Wait();

                // Sent alone because CREATE PROCEDURE must begin its batch. Example: with
                // NextIDAAKey at 50 for code 3, a call with 3 stores 51 and returns 50. A code
                // with no row in CompanyCounters updates nothing and returns no row.
                SQLQuery = string.Format(@"CREATE PROCEDURE [companyCounters].[GetNextIDAAKey]
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextIDAAKey = NextIDAAKey + 1 WHERE AACompanyCode = @AACompanyCode
   SELECT NextIDAAKey - 1 FROM {1} WHERE AACompanyCode = @AACompanyCode 
END;", DatabaseUtils.GetDBTableName(@"CompanyCounters"), DatabaseUtils.GetDBTableName(@"CompanyCounters"));
                Task<bool> TaskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, SQLQuery);
                TaskNonQuery.Wait();
                // The CREATE's bool is the step's result.
                return TaskNonQuery.Result;
            }
            catch
            {
                // Any exception becomes false; this method does not undo a DROP that has already
                // run.
                return false;
            }
        }
    }
}
