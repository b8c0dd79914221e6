/*
 * Registers schema step 449, which creates a new procedure customers.GetAllCustomers that returns
 * every row of the customers table. ApplyUpdate checks the connection, builds the CREATE batch
 * with the table name supplied by DatabaseUtils, runs it synchronously and returns the result.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00449 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description { get { return @"Create Stored Procedure [customers].[GetAllCustomers] "; } }
        public override int SchemaVersion { get { return 449; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 04);
                }
                return _ReleaseDateTime;
            }
        }

        // Interface IDatabaseUpdatePlugin
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // GetDBTableName("Customers") fills {0}, so the procedure selects from whatever
                // name DatabaseUtils maps "Customers" to. This is a CREATE, not an ALTER, so it
                // fails if customers.GetAllCustomers already exists. With no BEGIN/END, the
                // procedure body runs to the end of the batch.
                String command = String.Format(@"CREATE PROCEDURE customers.GetAllCustomers
    AS     
        SET NOCOUNT ON;
        SELECT * FROM {0};", DatabaseUtils.GetDBTableName("Customers"));
                // The step counts as applied only if this task reports true. A faulted task makes
                // Wait throw, and the method then returns false.
                Task<bool> taskExecuteNonQuery = DatabaseUtils.ExecuteNonQuery(connection, command);
                taskExecuteNonQuery.Wait();
                return taskExecuteNonQuery.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Explicit interface implementation for Interface IDatabaseUpdatePlugin
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }
        #endregion
    }
}
