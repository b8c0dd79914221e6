/*
 * Schema update 11066 creates [ckeys].[TransferCKeysToReseller], which moves every CKeys row of
 * one system under one installation to a new installation and system ID. The cached ID and release
 * date describe the update. ApplyUpdate sends the single CREATE PROCEDURE statement and waits
 * synchronously for the result.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11066 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description { get { return @"CREATE PROCEDURE [ckeys].[TransferCKeysToReseller]"; } }

        public override int SchemaVersion { get { return 11066; } }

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

                // Unlike the systems transfer, this UPDATE can touch many rows: every key whose
                // IDInstallation and IDSystem equal the From values. Example: @FromReseller 5,
                // @FromIDSystem 10, @ToReseller 7 and @ToIDSystem 3 turn every key at (5, 10) into
                // (7, 3). SQL Server rejects CREATE PROCEDURE when a procedure with that name
                // already exists in the schema.
                sqlCommand += @"CREATE PROCEDURE [ckeys].[TransferCKeysToReseller]
   @FromReseller int,  
   @ToReseller int,  
    @FromIDSystem int,
    @ToIDSystem int
AS
BEGIN
   SET NOCOUNT OFF;

    UPDATE CKeys SET
        IDInstallation = @ToReseller,
        IDSystem = @ToIDSystem WHERE IDInstallation = @FromReseller And IDSystem = @FromIDSystem
END;";

                #endregion SQL Reseller
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                task.Wait();

                // The task's bool is passed straight through as the update's result.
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
