/*
 * Registers schema step 453, which redefines users.GetUserRightsByID so that it returns only the
 * UserRights rows of one user in one installation. ApplyUpdate checks the connection, runs the
 * ALTER batch synchronously and returns its result, or false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00453 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        public override string Description { get { return @"Update stored procedure [GetUserRightsByID] to add IDInstallation"; } }
        public override int SchemaVersion { get { return 453; } }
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

                // The filter uses the UserRights.IDInstallation column that Update00450 adds, so
                // this step only works on a database where step 450 has already run.
                // @IDInstallation has no default and must be supplied by every caller.
                String command = @"ALTER PROCEDURE [users].[GetUserRightsByID]
   @IDUser int = 0,
    @IDInstallation int   
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.UserRights WHERE (dbo.UserRights.IDUser = @IDUser) AND (IDInstallation = @IDInstallation)
END;";
                // The ALTER goes out as a single batch through DatabaseUtils, and the calling
                // thread blocks until it ends.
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
        /// Explicit forwarding keeps the applied flag in the base class, whichever reference type
        /// the updater uses.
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
