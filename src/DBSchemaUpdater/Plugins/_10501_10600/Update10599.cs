/*
 * Registers schema update 10599, which rewrites [installationCounters].[GetNextIDUser] to hand out
 * the next user ID through the output parameter @NewIDUser instead of a result set. The procedure
 * reserves the ID and advances the counter in one UPDATE. Update 10600 then makes CreateNewUser
 * take the user ID as a parameter instead of drawing it from the counter itself. ApplyUpdate sends
 * the ALTER and reports success as a bool.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10599 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields and properties
        private Guid _Guid;
        /// <summary>
        /// Cached after the first computation. Because the input is the type's full name, the value
        /// does not vary between instances.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Alter stored procedure [installationCounters].[GetNextIDUser]  to return data via output parameter not select";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10599;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Set on first read and then reused.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 2, 15);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy that includes the base fields behind Applied and
        /// AppliedDateTime.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion Fields and properties

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready returns false before any SQL is built or sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // The procedure increments the counter and, in the same statement, takes the value
                // before the increment. For example, a NextIDUser of 7
                // becomes 8 and @NewIDUser is 7. An installation with no counter row gives NULL.
                string query = @"ALTER PROCEDURE [installationCounters].[GetNextIDUser]
@IDInstallation int,
@NewIDUser int output
AS
BEGIN
   SET NOCOUNT ON;
   set @NewIDUser = NULL
   UPDATE InstallationCounters SET @NewIDUser = NextIDUser, NextIDUser = NextIDUser + 1 WHERE IDInstallation = @IDInstallation
END ;";
                // Execute a command
                Task<bool> TExec = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait rethrows a failed command as an AggregateException, which the bare catch
                // turns into false.
                TExec.Wait();
                return TExec.Result;
            }
            catch
            {
                // Any exception yields false, so the caller cannot tell a SQL error from a
                // connection error.
                return false;
            }
        }
    }
}
