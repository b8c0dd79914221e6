/*
 * Adds to the Counters table the column that holds the next firmware ID, starting at 1.
 * ApplyUpdate checks the connection, runs the ALTER TABLE synchronously through
 * DatabaseUtils.ExecuteNonQuery and returns its result, with any exception turned into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00217:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        #region  AbstractDatabaseUpdatePluginBase Implementation
        
        
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Add the NextIDFirmware to the Counters Table"; }
        }

        public override int SchemaVersion
        {
            get { return 217; }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 8, 12);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (Update00217)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // Because the column is NOT NULL with DEFAULT 1, SQL Server fills every existing
                // Counters row with 1 as the column is added. Without a default, the ALTER would
                // fail on a table that already holds rows. GetNextIDFirmware, added in version
                // 219, increments this column.
                String strCommand = String.Format(@"ALTER TABLE {0} ADD NextIDFirmware INT NOT NULL DEFAULT 1;",DatabaseUtils.GetDBTableName("Counters"));

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();

                return task.Result;
            }
            catch(Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
