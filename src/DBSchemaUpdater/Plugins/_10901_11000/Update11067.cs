/*
 * Schema update 11067 creates [cylinders].[TransferCylindersToReseller], which moves every
 * cylinder row of one installation and system to a new pair. ID is derived once from the type name
 * and ReleaseDateTime once from a fixed value. ApplyUpdate checks the connection, executes the
 * procedure definition and blocks until it completes.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11067 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description { get { return @"CREATE PROCEDURE [cylinders].[TransferCylindersToReseller]"; } }

        public override int SchemaVersion { get { return 11067; } }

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

        /// <summary>
        /// A shallow copy: both cached fields are value types, so the clone keeps any ID and date
        /// already computed and computes any missing one on its own first read.
        /// </summary>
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

                // The WHERE clause pins both IDInstallation and IDSystem, so cylinders of other
                // systems in the same installation stay put. Example: take rows (5, 10), (5, 11)
                // and (6, 10) with @FromReseller 5, @FromIDSystem 10, @ToReseller 7 and
                // @ToIDSystem 3. Only the first row changes, and it becomes (7, 3).
                sqlCommand += @"CREATE PROCEDURE [cylinders].[TransferCylindersToReseller]
   @FromReseller int,  
   @ToReseller int,  
    @FromIDSystem int,
    @ToIDSystem int
AS
BEGIN
   SET NOCOUNT OFF;

    UPDATE Cylinders SET
        IDInstallation = @ToReseller,
        IDSystem = @ToIDSystem WHERE IDInstallation = @FromReseller And IDSystem = @FromIDSystem
END;";

                #endregion SQL Reseller
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Synchronous wait: if the task faults, Wait throws and the catch returns false.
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
