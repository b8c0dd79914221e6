/*
 * Replaces the procedure that hands out the next counter value for a company with one that uses
 * the renamed counter column. It drops the old procedure and creates the new one, at schema
 * version 462. ApplyUpdate runs the DROP and the CREATE in that order. It waits on each and
 * returns the CREATE's result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00462 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// This cached ID is computed from the type name and reused after the first read.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Rename the [companyCounters.GetNextCLIQSerialNumber] stored procedure to [companyCounters.GetNextCLIQGoSerialNumber]"; } }
        public override int SchemaVersion { get { return 462; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,7); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is dropped or created unless the connection is ready. Otherwise the
                // method returns false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // There are no placeholders here, so string.Format returns the text unchanged.
                // Only an exception from this DROP stops the step, because its bool result is
                // ignored.
                string commandText = string.Format(@"DROP PROCEDURE [companyCounters].[GetNextCLIQSerialNumber];");
                DatabaseUtils.ExecuteNonQuery(connection, commandText).Wait();

                // Both placeholders receive the same resolved table name. The procedure increments
                // the counter and then selects the counter minus 1, so the caller gets the value
                // before the increment. With NextCLIQGoSerialNumber at 5, a call stores 6 and
                // returns 5. The UPDATE and SELECT are separate statements.
                commandText = string.Format(@"CREATE PROCEDURE [companyCounters].[GetNextCLIQGoSerialNumber]
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextCLIQGoSerialNumber = NextCLIQGoSerialNumber + 1 WHERE AACompanyCode = @AACompanyCode
   SELECT NextCLIQGoSerialNumber - 1 FROM {1} WHERE AACompanyCode = @AACompanyCode 
END;",DatabaseUtils.GetDBTableName("CompanyCounters"),DatabaseUtils.GetDBTableName("CompanyCounters"));

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                task.Wait();

                // The result reflects only the CREATE command.
                return task.Result;
            }
            catch
            {
                // A failed DROP, a failed CREATE or a failed wait all end in false.
                return false;
            }

        }
        #endregion
    }
}
