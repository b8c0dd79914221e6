/*
 * Alters [systems].[SetSystemInUse] so that marking a system as in use also records the locking
 * user's installation in InUseByInstallation. ApplyUpdate checks the connection, runs the ALTER
 * synchronously and returns the executor's bool, or false on any exception. ID and ReleaseDateTime
 * are built lazily and cached.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10008 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override String Description => "Modify the [systems].[SetSystemInUse] stored procedure to add the InUseByInstallation";

        public override int SchemaVersion => 10008;

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get { 
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2015, 5, 6);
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

                // The UPDATE touches only the row keyed by installation and system ID; if none
                // matches, nothing changes and no error is raised. @IDUserInstallation defaults to
                // 0, so a caller that omits it stores 0 rather than NULL. Example: installation 3,
                // system 12 and user 7 from installation 4 set InUse=1, InUseBy=7 and
                // InUseByInstallation=4 on system 12 of installation 3.
                String SQLCommand =
                    @"ALTER PROCEDURE [systems].[SetSystemInUse] 
   @IdInstallation int = 0,
   @IDSystem int = 0,
    @IDUser int = 0,
    @DateTime smalldatetime = null,
    @IDUserInstallation int = 0
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.Systems SET 
      InUse = 1,
        InUseBy = @IDUser, 
        InUseSince = @DateTime,
        InUseByInstallation = @IDUserInstallation
      WHERE (IDInstallation = @IDInstallation) AND (ID = @IDSystem)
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
