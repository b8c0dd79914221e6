/*
 * Alters the stored procedure that sets a user's language so that it also takes an installation ID
 * and changes only the user row matching both IDs. It moves the schema to version 456. The
 * overriding properties identify the step. ApplyUpdate checks the connection, sends the ALTER
 * text, blocks on the returned task and reports success as a bool.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00456 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// The ID comes from the full type name through GuidUtils.Create and is cached in _Guid. An
        /// empty Guid means "not yet computed", so the call runs only on the first read.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Update stored procedure [SetUserLanguageByID] to add IDInstallation"; } }
        public override int SchemaVersion { get { return 456; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,4); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone keeps any ID or release date that was
        /// already cached.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false before any SQL is sent,
                // and the procedure stays unchanged.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                
                // @IDInstallation has no default, so every caller must now pass it. If the
                // installation does not match, the UPDATE affects zero rows.
                string commandText = @"ALTER PROCEDURE [users].[SetUserLanguageByID]
   @ID int = 0,
   @UserLanguage char(2) = NULL,
    @IDInstallation int   
AS
BEGIN
   SET NOCOUNT ON;
    UPDATE dbo.Users SET UserLanguage = @UserLanguage WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Waiting makes the update synchronous. A failure inside the task is raised here
                // and turned into false by the catch below.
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
