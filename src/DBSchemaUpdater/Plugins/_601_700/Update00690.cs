/*
 * Redefines one stored procedure so that it selects the customer IDs stored for a given
 * installation. ApplyUpdate first checks that the connection can run a command. It then builds the
 * ALTER statement around the table name returned by GetDBTableName and runs it, blocking until it
 * finishes. The execution result becomes the step's result, and any exception turns into false.
 */
using System;

namespace DBSchemaUpdater.Plugins._601_700
{
   /// <summary>
   /// Redefines the procedure so that it returns the customer IDs linked to a given installation.
   /// </summary>
   public class Update00690: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
#pragma warning disable
      private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // default(Guid) marks the value as not yet computed. The first get builds it from
                // the namespace constant and the runtime type name, and later gets reuse the
                // cached value.
                if (_Guid == default(Guid))
                {
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

      public override string Description { get { return @"ALTER PROCEDURE [customersForInstallation].[GetCustomerByID]    "; } }

      public override int SchemaVersion { get { return 690; } }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 4, 23);
                }
                return _ReleaseDateTime;
            }
        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone starts with whatever _Guid and
        /// _ReleaseDateTime values are already cached.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() { return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        #pragma warning restore

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            string sqlCommand;

            // When no argument is passed, @IDInstallation defaults to 0. ALTER requires that the
            // procedure already exists.
            sqlCommand = string.Format(@"ALTER PROCEDURE [customersForInstallation].[GetCustomerByID]    
    @IDInstallation int = 0
    AS
   SET NOCOUNT ON;
    SELECT IDCustomer FROM {0} WHERE IDInstallation = @IDInstallation;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("CustomersForInstallation"));
            var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Any exception here, including one raised while waiting on the task, is caught below
            // and reported as false.
            task.Wait();
            return task.Result;
            }
            catch { return false; }
        }

   }
}
