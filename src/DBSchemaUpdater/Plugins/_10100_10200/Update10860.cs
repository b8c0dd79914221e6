/*
 * Redefines the [customersForInstallation].[CreateCustomerForInstallation] stored procedure so
 * that it inserts one IDCustomer/IDInstallation pair into dbo.CustomersForInstallation.
 * ApplyUpdate checks the connection, sends the single ALTER PROCEDURE batch, waits synchronously
 * for the task and returns its bool, mapping any exception to false. ID and ReleaseDateTime are
 * computed on first read and cached in private fields that Clone copies.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10860 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // Built from GetType().ToString(), so the ID tracks the class's full name.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Change the stored procedure [customersForInstallation].[CreateCustomerForInstallation]"; } }

        public override int SchemaVersion
        { get { return 10860; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2016, 4, 19);
                }

                return this._ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        public IDatabaseUpdatePlugin Clone()
        {
            // The memberwise copy includes the cached ID and release date values.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false without running SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // The procedure must already exist for ALTER to succeed. Both parameters default
                // to 0, so a call that passes neither inserts the pair (0, 0). SET NOCOUNT OFF
                // keeps the affected-row count, 1 for a successful insert, in the procedure's
                // results.
                string sqlCommand =
                    "ALTER PROCEDURE [customersForInstallation].[CreateCustomerForInstallation]\r\n" +
                    "    @IDCustomer   int = 0,\r\n" +
                    "    @IDInstallation int = 0\r\n" +
                    "AS\r\n" +
                    "BEGIN\r\n" +
                    "   SET NOCOUNT OFF;\r\n" +
                    "   INSERT INTO dbo.CustomersForInstallation (IDCustomer, IDInstallation) VALUES (@IDCustomer, @IDInstallation)\r\n" +
                    "END;";
                // The batch defines the procedure only. The INSERT into
                // dbo.CustomersForInstallation runs when the procedure is later called.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Blocking wait. A faulted task rethrows from Wait and the catch returns false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
