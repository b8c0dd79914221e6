/*
 * Schema update 11071 creates [mechanicalPositions].[TransferMechanicalPositionsToReseller], which
 * moves every MechanicalPositions row of one installation and system to a new installation and
 * system. The overrides supply the update's cached ID and release date, plus its description and
 * version. ApplyUpdate verifies the connection, submits the CREATE PROCEDURE text and waits for
 * the result.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11071 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region IDatabaseUpdatePlugin properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description { get { return @"CREATE PROCEDURE [mechanicalPositions].[TransferMechanicalPositionsToReseller]"; } }

        public override int SchemaVersion { get { return 11071; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 7, 1);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)MemberwiseClone(); }

        #endregion IDatabaseUpdatePlugin properties

        #region IDatabaseUpdatePlugin methods

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                string sqlCommand = string.Empty;
                #region SQL Reseller

                // Same shape as the other transfer procedures here: it sets IDInstallation and
                // IDSystem together and filters on their old values. Example: with @FromReseller
                // 3, @FromIDSystem 8, @ToReseller 6 and @ToIDSystem 1, every position at (3, 8)
                // ends at (6, 1). SET NOCOUNT OFF returns the count of rows changed.
                sqlCommand += @"CREATE PROCEDURE [mechanicalPositions].[TransferMechanicalPositionsToReseller]
   @FromReseller int,  
   @ToReseller int,  
    @FromIDSystem int,
    @ToIDSystem int
AS
BEGIN
   SET NOCOUNT OFF;

    UPDATE MechanicalPositions SET
        IDInstallation = @ToReseller,
        IDSystem = @ToIDSystem WHERE IDInstallation = @FromReseller And IDSystem = @FromIDSystem
END;";

                #endregion SQL Reseller
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Wait turns the asynchronous execution into a blocking call, so ApplyUpdate
                // returns only after the batch has finished or failed.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion IDatabaseUpdatePlugin methods
    }
}
