/*
 * Schema update 11068 creates [electronicKeys].[TransferElectronicKeysToReseller], which moves
 * every ElectronicKeys row of one installation and system to another pair. Its properties identify
 * and date the update, with the ID and date computed lazily. ApplyUpdate does the only database
 * work: it runs one CREATE batch and waits for its bool result.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11068 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description { get { return @"CREATE PROCEDURE [electronicKeys].[TransferElectronicKeysToReseller]"; } }

        public override int SchemaVersion { get { return 11068; } }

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
                // A connection that fails this check ends the update with false before any SQL is
                // built.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                string sqlCommand = string.Empty;
                #region SQL Reseller

                // The body rewrites IDInstallation and IDSystem in one UPDATE statement, so a key
                // is not left with only one of the two changed. Example: @FromReseller 5,
                // @FromIDSystem 10, @ToReseller 5 and @ToIDSystem 11 keep the installation and
                // move the keys from system 10 to 11. This batch only stores the definition; the
                // UPDATE runs when the procedure is called.
                sqlCommand += @"CREATE PROCEDURE [electronicKeys].[TransferElectronicKeysToReseller]
   @FromReseller int,  
   @ToReseller int,  
    @FromIDSystem int,
    @ToIDSystem int
AS
BEGIN
   SET NOCOUNT OFF;

    UPDATE ElectronicKeys SET
        IDInstallation = @ToReseller,
        IDSystem = @ToIDSystem WHERE IDInstallation = @FromReseller And IDSystem = @FromIDSystem
END;";

                #endregion SQL Reseller
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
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
