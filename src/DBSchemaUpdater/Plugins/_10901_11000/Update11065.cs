/*
 * Schema update 11065 creates [systems].[TransferSystemToReseller], a procedure that reassigns a
 * system row from one installation and ID to another. The update's identity members are cached on
 * first read. ApplyUpdate runs the CREATE batch through DatabaseUtils and blocks on the returned
 * task.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11065 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description { get { return @"CREATE PROCEDURE [systems].[TransferSystemToReseller]"; } }

        public override int SchemaVersion { get { return 11065; } }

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
                // Returns false without sending any SQL when DatabaseUtils reports that the
                // connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                string sqlCommand = string.Empty;
                #region SQL Reseller

                // The procedure matches rows on both IDInstallation and ID. It sets IDInstallation
                // and IDInstallationInControl to @ToReseller and sets ID to @ToID. Example: with
                // @FromReseller 5, @FromID 10, @ToReseller 7 and @ToID 3, the row (5, 10) becomes
                // IDInstallation 7, IDInstallationInControl 7, ID 3. If no row matches, nothing
                // changes and no error is raised. SET NOCOUNT OFF lets the affected-row count
                // reach the caller.
                sqlCommand += @"CREATE PROCEDURE [systems].[TransferSystemToReseller]
   @FromReseller int,  
   @ToReseller int,  
    @FromID int,
    @ToID int
AS
BEGIN
   SET NOCOUNT OFF;

    UPDATE Systems SET
        IDInstallation = @ToReseller,
        IDInstallationInControl = @ToReseller,
        ID = @ToID WHERE IDInstallation = @FromReseller And ID = @FromID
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
