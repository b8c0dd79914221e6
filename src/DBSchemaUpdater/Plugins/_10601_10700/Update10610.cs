/*
 * Creates the [users].[CountUsersByWorkingSystem] stored procedure, which counts the users of
 * dbo.Users assigned to one working system. The class follows the plugin pattern used throughout
 * this set: lazy ID, fixed metadata, and a synchronous ApplyUpdate that returns false on any
 * failure.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10610 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    // The hash-style ID input is the type's full name, so it is specific to this
                    // class.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "Create stored procedure [users].[CountUsersByWorkingSystem]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10610;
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

                // COUNT(1) always yields exactly one row, so a system with no users returns 0
                // instead of an empty result. A user is counted only if both
                // WorkingSystemIDInstallation and WorkingSystemIDSystem match. Both parameters
                // default to 0. CREATE fails if the procedure already exists.
                string sql = @"CREATE PROCEDURE [users].[CountUsersByWorkingSystem]
@SystemIDInstallation int = 0,
@IDSystem int = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT Count(1) FROM dbo.Users WHERE (WorkingSystemIDInstallation = @SystemIDInstallation) AND (WorkingSystemIDSystem = @IDSystem)
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // The task is waited on so the plugin's result is known before returning.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
