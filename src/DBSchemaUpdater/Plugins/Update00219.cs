/*
 * Adds a stored procedure that hands out firmware IDs from the NextIDFirmware counter in the
 * Counters table. ApplyUpdate checks the connection, runs the CREATE PROCEDURE synchronously and
 * returns its result, with any exception turned into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00219:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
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
            get { return "Add the [counters.GetNextIDFirmware] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 219; }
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
            return (Update00219)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // The increment and the read run as one statement that returns the value from before it.
                // For example, a stored 5 becomes 6 and 5 is returned. The UPDATE uses the
                // resolved table name.
                String strCommand = String.Format(@"CREATE PROCEDURE [counters].[GetNextIDFirmware]
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextIDFirmware = NextIDFirmware + 1
   OUTPUT deleted.NextIDFirmware
END;",DatabaseUtils.GetDBTableName("Counters"));

                // The UPDATE has no WHERE clause, so it increments every Counters row and outputs
                // one old value per row. With a single row left at 1 by version 217, the first
                // call returns 1 and stores 2. The procedure takes no parameters, so it cannot
                // pick a row or an installation.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();

                // If the procedure already exists, CREATE PROCEDURE fails and the update reports
                // false.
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
