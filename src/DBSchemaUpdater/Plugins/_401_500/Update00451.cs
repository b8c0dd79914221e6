/*
 * Registers schema step 451, which redefines users.DeleteUserByID so that deleting a user is
 * scoped to one installation. It removes the matching rows from Users and from four related
 * tables. ApplyUpdate checks the connection, runs the ALTER batch synchronously and returns its
 * result, or false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00451 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description { get { return @"Update stored procedure [DeleteUserByID] to add IDInstallation"; } }
        public override int SchemaVersion { get { return 451; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 04);
                }
                return _ReleaseDateTime;
            }
        }

        // Interface IDatabaseUpdatePlugin
        public new IDatabaseUpdatePlugin Clone()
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

                // Both parameters default to 0, so a caller that omits @IDInstallation deletes
                // within installation 0, which is also the value that Update00450 gives UserRights
                // rows it could not match. Each DELETE filters on the same pair, so records of the
                // same user ID in other installations are left intact. The five statements run one
                // after another inside the procedure.
                String command = @"ALTER PROCEDURE [users].[DeleteUserByID] 
@ID int = 0,
@IDInstallation int = 0
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation)
   DELETE FROM dbo.UserRights WHERE ([IDUser] = @ID) AND (IDInstallation = @IDInstallation)
   DELETE FROM dbo.PickedFields WHERE (IDUser = @ID) AND (IDInstallation = @IDInstallation)
   DELETE FROM dbo.SetupOptions WHERE (IDUser = @ID) AND (IDInstallation = @IDInstallation)
   DELETE FROM dbo.SystemsForUser WHERE (IDUser = @ID) AND (IDInstallation = @IDInstallation)
END;";
                // The connection object comes from the updater and is passed through unchanged to
                // DatabaseUtils.
                Task<bool> taskExecuteNonQuery = DatabaseUtils.ExecuteNonQuery(connection, command);
                taskExecuteNonQuery.Wait();
                return taskExecuteNonQuery.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Explicit interface implementation for Interface IDatabaseUpdatePlugin
        /// <summary>
        /// Forwards to the base class, which holds the applied flag.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }
        #endregion
    }
}
