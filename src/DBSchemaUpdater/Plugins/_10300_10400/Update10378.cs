/*
 * Creates the stored procedure [users].[SetUserLoggedOut], the counterpart of step 10377's
 * procedure, which sets LoggedIn to 0 on the Users row that matches an installation and a user.
 * ApplyUpdate runs the script on the given connection. It returns the command's bool result, or
 * false on failure.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10378 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID {
            get
            {
                // The value is cached after the first read; Guid.Empty marks it as not yet
                // computed.
                if (this._Guid == Guid.Empty) this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description {
            get
            {
                return "Add the stored procedure [users].[SetUserLoggedOut]";
            }
        }

        public override int SchemaVersion {
            get
            {
                return 10378;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime {
            get
            {
                if (this._ReleaseDateTime == null || this._ReleaseDateTime == DateTime.MinValue) this._ReleaseDateTime = new DateTime(2015, 12, 7);
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // The WHERE clause requires both identifiers to match, so a user ID from a
                // different installation changes nothing. NOCOUNT OFF reports how many rows were
                // updated.
                string sql = @"CREATE PROCEDURE [users].[SetUserLoggedOut]
@IDInstallation int = 0,
@IDUser int = 0
AS
BEGIN
   SET NOCOUNT OFF;
    UPDATE dbo.Users SET dbo.Users.LoggedIn = 0 WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // This catch-all also absorbs the AggregateException thrown by Wait.
                return false;
            }
        }
    }
}
