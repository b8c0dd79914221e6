/*
 * Schema update 11070 creates [keyGroups].[TransferKeyGroupsToReseller], which reassigns the
 * KeyGroups rows of one installation and system. The update's ID, description, version and release
 * date are exposed through overrides. ApplyUpdate sends the definition through
 * DatabaseUtils.ExecuteNonQuery and blocks on the task it returns.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11070 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Computed on the first read. The type name is the only input here that
                    // differs between update classes.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description { get { return @"CREATE PROCEDURE [keyGroups].[TransferKeyGroupsToReseller]"; } }

        public override int SchemaVersion { get { return 11070; } }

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

                // Matching uses equality on both columns. If the From and To values are the same,
                // matching rows are rewritten with identical values. Example: @FromReseller 4,
                // @FromIDSystem 2, @ToReseller 9 and @ToIDSystem 2 keep system 2 but move its key
                // groups from installation 4 to 9.
                sqlCommand += @"CREATE PROCEDURE [keyGroups].[TransferKeyGroupsToReseller]
   @FromReseller int,  
   @ToReseller int,  
    @FromIDSystem int,
    @ToIDSystem int
AS
BEGIN
   SET NOCOUNT OFF;

    UPDATE KeyGroups SET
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
                // Every exception from the check, the string building or the execution is
                // swallowed and reported as false.
                return false;
            }
        }

        #endregion IDatabaseUpdatePlugin methods
    }
}
