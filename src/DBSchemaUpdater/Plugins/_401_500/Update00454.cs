/*
 * Registers schema step 454, which redefines users.SetUIThemeNameByID so that it changes the UI
 * theme of one user within one installation. ApplyUpdate checks the connection, runs the ALTER
 * batch, waits for it and returns the task's result, or false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00454 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        public override string Description { get { return @"Update stored procedure [SetUIThemeNameByID] to add IDInstallation"; } }
        public override int SchemaVersion { get { return 454; } }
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

                // @UIThemeName defaults to NULL, so a call that omits it clears the theme of the
                // matched user. @IDInstallation is appended last with no default, so positional
                // callers must add it after the theme name. If no row matches the ID and
                // installation, the UPDATE changes nothing and raises no error.
                String command = @"ALTER PROCEDURE [users].[SetUIThemeNameByID]
   @ID int = 0,
   @UIThemeName char(30) = NULL,
    @IDInstallation int   
AS
BEGIN
   SET NOCOUNT ON;
    UPDATE dbo.Users SET UIThemeName = @UIThemeName WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)
END;";
                // DatabaseUtils receives the connection object exactly as the updater passed it to
                // ApplyUpdate.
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
        /// Forwards the applied flag to the base class so that the interface and the base expose
        /// the same value.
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
