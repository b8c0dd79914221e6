/*
 * Creates the [systems].[SetSystemNotInUse] stored procedure, which clears the in-use markers of
 * one row in dbo.Systems. The plugin checks the connection, runs the CREATE script and waits for
 * it synchronously. It reports success or failure only as a bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10609 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    // The ID is built on first access from the class's full name and then reused.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "Create stored procedure [systems].[SetSystemNotInUse]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10609;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015,02,15);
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

                // CREATE PROCEDURE fails if the procedure already exists, so this update applies
                // only once. Both parameters default to 0. SET NOCOUNT OFF lets the caller see the
                // affected row count: 1 when the installation and system pair matches, 0
                // otherwise. Each call increases RecordVersion by one, even if the row was already
                // marked as not in use.
                string sql = @"CREATE PROCEDURE [systems].[SetSystemNotInUse] 
   @IDInstallation int = 0,
   @IDSystem int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Systems SET 
      InUse = 0,
        InUseBy = 0, 
        InUseByInstallation = 0,
        InUseSince = null,
        RecordVersion = RecordVersion + 1
          WHERE (IDInstallation = @IDInstallation) AND (ID = @IDSystem)
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks the calling thread until the CREATE has run.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any thrown error ends the update with false.
                return false;
            }
        }
    }
}
