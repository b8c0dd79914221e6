/*
 * Changes [counters].[GetNextIDInstallation] so that it returns the installation ID through an
 * output parameter and advances NextIDInstallation. Like the reseller counter update, it runs one
 * ALTER script synchronously and reports only true or false.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10612 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    // The type name feeds the ID, so this plugin's ID differs from every other
                    // class's.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [counters].[GetNextIDInstallation]  return new value via parameter ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10612;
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


                // The chained SET @NewIDInstallation = NextIDInstallation = NextIDInstallation + 1
                // stores the incremented value in both the column and the variable. The second SET
                // then subtracts one so the caller gets the value from before the increment. For
                // example, with NextIDInstallation at 7, the column becomes 8, the variable
                // becomes 8 and then 7, and 7 is returned. The SQL comments inside the string
                // become part of the stored procedure text.
                string sql = @" ALTER PROCEDURE [counters].[GetNextIDInstallation]
   -- Add the parameters for the stored procedure here
@NewIDInstallation int output
AS
BEGIN
   -- SET NOCOUNT ON added to prevent extra result sets from
   -- interfering with SELECT statements.
   SET NOCOUNT ON;

    -- Insert statements for procedure here
   UPDATE Counters SET @NewIDInstallation = NextIDInstallation = NextIDInstallation + 1
   SET @NewIDInstallation = @NewIDInstallation - 1
END ;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks until the ALTER finishes. A thrown failure goes to the catch.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception is turned into false.
                return false;
            }
        }
    }
}
