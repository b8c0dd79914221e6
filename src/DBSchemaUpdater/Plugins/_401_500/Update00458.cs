/*
 * Alters the procedure that stores a user's rights blob so that it keys on both user and
 * installation. It inserts a row when none exists for that pair and updates the row otherwise.
 * This brings the schema to version 458. ApplyUpdate checks the connection first, then sends the
 * ALTER. It waits on the task and returns the bool it produced, or false on any exception.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00458 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// The cached identity is computed from the type name on first access. The empty Guid
        /// serves as the marker for "not computed".
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Update stored procedure [SetUserRightsByID] to add IDInstallation"; } }
        public override int SchemaVersion { get { return 458; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,4); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready makes this step fail without touching the
                // procedure.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedure works as an upsert. With @IDUser 7 and @IDInstallation 2, the
                // first call finds no row and inserts one. A second call with the same pair
                // updates that row's Rights. The same user under installation 3 gets a separate
                // row. @IDInstallation has no default, so callers must supply it.
                string commandText = @"ALTER PROCEDURE [users].[SetUserRightsByID]
   @IDUser int = 0,
   @Rights varbinary(8000) = null,
    @IDInstallation int   
AS
BEGIN
   SET NOCOUNT ON;
    IF NOT EXISTS (SELECT IDUser FROM dbo.UserRights WHERE (IDUser = @IDUser) AND (IDInstallation = @IDInstallation))
      BEGIN         
         INSERT INTO dbo.UserRights (IDUser, Rights, IDInstallation) VALUES(@IDUser, @Rights, @IDInstallation)
      END
   ELSE
      BEGIN
         UPDATE dbo.UserRights SET dbo.UserRights.Rights = @Rights WHERE (IDUser = @IDUser) AND (IDInstallation = @IDInstallation)
      END
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Wait makes ApplyUpdate return only after the server has handled the ALTER. Task
                // faults come out of this call and go to the catch below.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // A failure returns false to the caller and is not thrown.
                return false;
            }
        }
        #endregion

    }
}
