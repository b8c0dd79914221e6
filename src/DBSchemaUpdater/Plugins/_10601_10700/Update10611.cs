/*
 * Changes [counters].[GetNextIDReseller] so that it hands the next reseller ID back through an
 * output parameter and advances the counter in the same UPDATE. ApplyUpdate returns false if the
 * connection is not ready or if anything throws. Otherwise it returns the bool from the executed
 * ALTER script.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10611 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    // The ID is derived from GetType().ToString(), so it depends on the namespace
                    // and the class name.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [counters].[GetNextIDReseller]  return new value via parameter ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10611;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015,02,16);
                }

                return _ReleaseDateTime;
            }
        }
      
        public IDatabaseUpdatePlugin Clone()
        {
            // The clone shares no mutable state beyond the copied Guid and DateTime values.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
      
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // A connection that is not ready skips the ALTER and yields false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // The procedure increments the counter and, in the same statement, gives the caller
                // the old counter value. For example, 7 becomes 8 and 7 is returned. Counters must have
                // exactly one row for the statement to give a single value.
                string sql = @" ALTER PROCEDURE [counters].[GetNextIDReseller]
@NewIDReseller int output
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Counters SET @NewIDReseller = NextIDReseller, NextIDReseller = NextIDReseller + 1
END ;";

                // Callers must bind @NewIDReseller as an output parameter to read the value. ALTER
                // requires the procedure to exist already.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception is reported as false.
                return false;
            }
        }
    }
}
