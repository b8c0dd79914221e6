/*
 * Alters the stored procedure that sets a user's password so that it also takes an installation ID
 * and changes only the row matching both the user ID and the installation. It raises the schema to
 * version 457. The identity properties are computed lazily. ApplyUpdate runs the ALTER over the
 * given connection and passes on the success flag from DatabaseUtils.ExecuteNonQuery.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00457 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// The ID is computed once per instance, from the type name, and cached. It changes only if
        /// the class is renamed.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Update stored procedure [SetUserPasswordByID] to add IDInstallation"; } }
        public override int SchemaVersion { get { return 457; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,4); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection gives false at once and leaves the schema at its earlier
                // version.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // @UserPassword is char(64), which has a fixed length, so SQL Server pads shorter
                // values with spaces. A 10-character value is stored with 54 trailing spaces.
                string commandText = @"ALTER PROCEDURE [users].[SetUserPasswordByID]
   @ID int = 0,
   @UserPassword char(64) = NULL,
    @IDInstallation int   
AS
BEGIN
   SET NOCOUNT ON;
    UPDATE dbo.Users SET UserPassword = @UserPassword WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocking here keeps the steps in order. The caller gets the result only after
                // the ALTER has finished or failed.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception, including one wrapped by Wait, is reported as false and not
                // rethrown.
                return false;
            }
        }
        #endregion
    }
}
