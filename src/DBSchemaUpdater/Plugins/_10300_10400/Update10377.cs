/*
 * Creates the stored procedure [users].[SetUserLoggedIn], which sets LoggedIn to 1 on the Users
 * row that matches both an installation and a user identifier. ApplyUpdate applies the step once,
 * refuses a connection that isn't ready, and maps any failure to false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10377 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID {
            get
            {
                if (this._Guid == Guid.Empty) this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description {
            get
            {
                return "Add the stored procedure [users].[SetUserLoggedIn]";
            }
        }

        public override int SchemaVersion {
            get
            {
                return 10377;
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
                // If the connection isn't ready, the step stops before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // NOCOUNT OFF lets the affected-row count reach the caller, so a count of 0 means
                // no row matched both identifiers. If both parameters are left at 0, only a row
                // with IDInstallation 0 and ID 0 is updated.
                string sql = @"CREATE PROCEDURE [users].[SetUserLoggedIn]
@IDInstallation int = 0,
@IDUser int = 0
AS
BEGIN
   SET NOCOUNT OFF;
    UPDATE dbo.Users SET dbo.Users.LoggedIn = 1 WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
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
