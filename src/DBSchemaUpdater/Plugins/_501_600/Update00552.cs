/*
 * Plugin that moves the database to schema version 552 by replacing the body of
 * [users].[SetUserRightsByID] with an insert-or-update on dbo.UserRights. The schema updater reads
 * ID, SchemaVersion and ReleaseDateTime as metadata and calls ApplyUpdate with a connection.
 * ApplyUpdate turns every failure into false instead of throwing.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00552 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Properties
        public override Guid ID
        {
            get
            {
                // default(Guid) marks the ID as not yet computed. It is built from the type's full
                // name, so renaming the class or namespace changes the input it is derived from.
                if(_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Update stored procedure [SetUserRightsByID] to fixed a issue"; } }

        public override int SchemaVersion { get { return 552; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 16);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone keeps any cached ID and release
            // date.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The procedure is keyed on the pair (IDUser, IDInstallation): with no matching
                // row a new one is inserted, otherwise only Rights is overwritten. @IDInstallation
                // has no default, so every caller must pass it.
                var updateStatement =
@"ALTER PROCEDURE [users].[SetUserRightsByID]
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

                var task = DatabaseUtils.ExecuteNonQuery(connection, updateStatement);
                // Wait blocks until the command finishes, and a faulted task throws here into the
                // catch, which returns false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
