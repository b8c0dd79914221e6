/*
 * Adds one schema step that adds a varchar(100) HomeTimeZone column to the users table resolved
 * through GetDBTableName. ApplyUpdate checks the connection, formats the ALTER TABLE statement
 * with that resolved name and executes it. It waits for the task and returns its boolean result. A
 * second run fails because the column already exists, and that failure comes back as false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00562 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private properties

        /// <summary>
        /// Cached identifier that stays Guid.Empty until ID is first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IGenericPlugin properties

        public override Guid ID
        {
            get
            {
                // Lazily computed from DnsNamespace and the full type name and held in _Guid
                // afterwards.
                if (_Guid.Equals(default(Guid)))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        ///     Gets the description (in english).
        /// </summary>
        public override string Description
        {
            get { return "Alter users table to add HomeTimeZone"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 562; }
        }

        /// <summary>
        ///     Gets the release date and time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime.Equals(default(DateTime)))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 12);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin methods

        /// <summary>
        /// Shallow copy; new hides the base Clone, so only calls through this type or its interface
        /// mapping run it.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        #endregion

        #region IGenericPlugin methods

        /// <summary>
        ///     Applies the update.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>Returns true if the update is applied succesfully, false otherwise.</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // No NOT NULL or default is given for the new column, so the statement adds only
                // the column definition and fills no values. The column must exist before the
                // users procedure that writes HomeTimeZone can be altered.
                var sqlSentence = string.Format("ALTER TABLE {0} ADD HomeTimeZone varchar(100);",
                    DatabaseUtils.GetDBTableName("Users"));

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Waits for the ALTER TABLE to finish; errors thrown through the task become
                // false.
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
