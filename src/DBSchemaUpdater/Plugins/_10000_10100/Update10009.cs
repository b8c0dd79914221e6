/*
 * Alters [systems].[ReleaseAllSystemByUser] so that releasing a user's locks matches on both the
 * user ID and the user's installation. ApplyUpdate checks the connection, executes the ALTER
 * through DatabaseUtils, waits for it and returns its result. Any exception is reported as false.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10009 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override String Description => "Modify the [systems].[ReleaseAllSystemByUser] stored procedure to add the InUseByInstallation";

        public override int SchemaVersion => 10009;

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

                // Every system whose InUseBy and InUseByInstallation match the arguments is reset:
                // InUse and both owner fields become 0, and InUseSince becomes NULL. Example: user
                // 5 of installation 2 releases rows with InUseBy=5 and InUseByInstallation=2, but
                // not rows locked by a user 5 of installation 3. Rows whose InUseByInstallation is
                // NULL never match, because a comparison with NULL is not true.
                String SQLCommand =
                    @"ALTER PROCEDURE [systems].[ReleaseAllSystemByUser] 
    @IDInstallation int = 0,
     @IDUser int = 0,
     @IDUserInstallation int = 0
    AS
    BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.Systems SET InUse = 0, InUseSince = null, InUseBy = 0, InUseByInstallation = 0 WHERE (InUseByInstallation = @IDUserInstallation) AND (InUseBy = @IDUser)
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
