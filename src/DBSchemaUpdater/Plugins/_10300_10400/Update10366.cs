/*
 * Adds the aaKeys.GetAAKeysRangeByInstallation stored procedure, which returns one page of AAKeys
 * rows plus a total count, as schema step 10366. The metadata properties identify the step.
 * ApplyUpdate runs the CREATE statement over the given connection and returns whether it
 * succeeded. The explicit interface members forward the applied state to the base class.
 */
using System;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Create stored procedure [aakeys].[GetAAKeysRangeByInstallation]
    /// </summary>
    public class Update10366 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        #region DatabaseUpdatePluginBase overrides

        /// <summary>
        /// The ID is computed once from the full type name and then cached in _Guid.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Create stored procedure [aakeys].[GetAAKeysRangeByInstallation]";
        public override int SchemaVersion => 10366;
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ?
                                                _ReleaseDateTime = new DateTime(2015, 12, 3) : _ReleaseDateTime;
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, the step reports false before any SQL is built
                // or sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The range is 1-based and inclusive. For example, RangeFrom 11 and RangeTo 20
                // skip 10 rows and fetch the next 10, ordered by IDInstallation and then ID. An
                // IDInstallation of 0 pages across all installations for the company code. @Total
                // counts every matching row, not only the page. CREATE fails if the procedure
                // already exists, so running this step a second time reports false.
                string query = @"CREATE PROCEDURE [aaKeys].[GetAAKeysRangeByInstallation] 
    @AACompanyCode tinyInt = -1,
   @IDInstallation int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   IF (@IDInstallation = 0)
   BEGIN
      SELECT * FROM AAKeys WHERE (AACompanyCode = @AACompanyCode) ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE AACompanyCode = @AACompanyCode);
   END
   ELSE
   BEGIN
      SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation AND AACompanyCode = @AACompanyCode) ORDER BY IDInstallation, ID 
        OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (AACompanyCode = @AACompanyCode));
   END
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait surfaces a faulted task as an exception, so any execution error lands in
                // the catch and gives a false result.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
