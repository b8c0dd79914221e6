/*
 * Schema update plugin for version 696 that fills CustomersForInstallation with one row for every
 * pairing of an installation with a customer. It first loads all installations and all customers
 * ordered by ID. It then sends one guarded insert per pair, and after each command that reports
 * success it moves Counters.NextIDCustomer past that customer's ID. Every query blocks on its
 * task, and any exception ends the whole update with false.
 */
using System;
using System.Collections.Generic;
using Interfaces.Entities.Misc.ContactInformation;
using DataModel.Misc.ContactInformation;

namespace DBSchemaUpdater.Plugins._601_700
{
   public class Update00696: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
#pragma warning disable
      private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

      public override string Description { get { return "DUPLICATE CustomersForInstallation"; } }

      public override int SchemaVersion { get { return 696; } }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 4, 24);
                }
                return _ReleaseDateTime;
            }
        }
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

            // The table names are written here directly instead of going through GetDBTableName.
            sqlCommand = string.Format(@"SELECT * FROM Installations");
            var taskInstallation = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteQuery(connection, sqlCommand);
            taskInstallation.Wait();
            // Each row is a dictionary keyed by column name, and the ID value is cast straight to
            // int.
            List<Dictionary<string, Object>> installationRows = taskInstallation.Result;
            sqlCommand = string.Format(@"SELECT * from Customers order by ID;");
            var taskCustomers = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteQuery(connection, sqlCommand);
            taskCustomers.Wait();
            List<Dictionary<string, Object>> customerRows = taskCustomers.Result;
            // Nested loops pair every installation with every customer: for example, 3
            // installations and 4 customers give 12 insert commands.
            for (var i = 0; i < installationRows.Count; i++)
            {
                int installationID = (int) installationRows[i]["ID"];
                for (var j = 0; j < customerRows.Count; j++)
                {
                    // IF NOT EXISTS skips pairs that are already present, so the unique
                    // (IDCustomer, IDInstallation) index from version 692 is not violated.
                    string customerCommand = string.Format(@"IF NOT EXISTS (SELECT IDCustomer, IDInstallation FROM CustomersForInstallation WHERE IDCustomer = {0} AND IDInstallation ={1})
  BEGIN 
    INSERT INTO CustomersForInstallation (IDCustomer, IDInstallation) VALUES({2}, {3}) 
    END;",
                  (int)customerRows[j]["ID"], installationID, (int)customerRows[j]["ID"], installationID);
                    var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, customerCommand);
                    task.Wait();
                    // Customers are ordered by ID, so within each installation the last successful
                    // write leaves NextIDCustomer at the highest ID plus one; for example, IDs 3,
                    // 7 and 9 end with 10.
                    if (task.Result)
                    { 
                        customerCommand = string.Format(@"UPDATE Counters SET NextIDCustomer = {0}", (int)customerRows[j]["ID"]+1);
                        var taskUpdateCounter = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, customerCommand);
                        taskUpdateCounter.Wait();
                    }
                }
            }

            // sqlCommand still holds the customer SELECT text, so this final call runs that query
            // through ExecuteNonQuery, and its result becomes what ApplyUpdate returns.
            var taskA = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            taskA.Wait();
            return taskA.Result;
            }
            catch { return false; }
         }

    }
}
