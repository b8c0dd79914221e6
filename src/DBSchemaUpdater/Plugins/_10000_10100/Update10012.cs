/*
 * Alters [systems].[GetAllSystemsLockedByUser] so that it returns the systems locked by a given
 * user from a given installation, filtering on InUseByInstallation as well as InUseBy. ApplyUpdate
 * checks the connection, executes the ALTER synchronously and returns the executor's bool, or
 * false if anything throws.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10012 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override String Description => "Modify the [systems].[GetAllSystemsLockedByUser] stored procedure to filter by the field InUseByInstallation";

        public override int SchemaVersion => 10012;

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get { 
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2015, 5, 7);
                }
                return _ReleaseDateTime;
            }
                
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The parameters are @InUseByInstallation and @IDUser, both defaulting to 0, and
                // callers binding by name must use these names. Whole Systems rows are returned,
                // so new columns in dbo.Systems change the result shape. Example: 2 and 5 select
                // rows locked by user 5 of installation 2, the same set that
                // ReleaseAllSystemByUser clears for those arguments.
                String SQLCommand =
                    @"ALTER PROCEDURE [systems].[GetAllSystemsLockedByUser] 
    @InUseByInstallation int = 0,
     @IDUser int = 0
    AS
    BEGIN
    SET NOCOUNT ON;
    SELECT * FROM dbo.Systems WHERE (InUseByInstallation = @InUseByInstallation) AND (InUseBy = @IDUser)
    END;";

                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();
                return (task.Result);
            }
            catch
            {
                return false;
            }


        }
    }
}
