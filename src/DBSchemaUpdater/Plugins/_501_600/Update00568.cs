/*
 * Adds one schema step that adds a varchar(100) SystemTimeZone column to the systems table named
 * through GetDBTableName. ApplyUpdate checks that the connection can run a command, then formats
 * the ALTER TABLE statement with the resolved table name. It executes the statement synchronously
 * and returns the boolean outcome. Exceptions, including the one raised when the column already
 * exists, become false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00568 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Computed lazily from DnsNamespace and the type's full name and then stored.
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
            get { return "Alter system table to add SystemTimeZone"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 568; }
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
                    _ReleaseDateTime = new DateTime(2015, 1, 13);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin methods

        /// <summary>
        /// Shallow copy; the new modifier hides the base Clone, so base-typed references run the
        /// base method.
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

                // The column is added with no NOT NULL or default clause. The procedure that
                // inserts systems can name SystemTimeZone only after this column exists, so this
                // step has to run before that procedure is altered.
                var sqlSentence = string.Format("ALTER TABLE {0} ADD SystemTimeZone varchar(100);",
                    DatabaseUtils.GetDBTableName("Systems"));

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Waits for the statement; a failure thrown through the task is turned into false
                // by the catch.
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
