/*
 * Adds one schema step that inserts three fixed rows, with codes 19, 20 and 21, into the table
 * named through GetDBTableName for "BrandingCodes". ApplyUpdate checks the connection, then builds
 * the three INSERT statements with string.Format so each one uses the same resolved table name. It
 * sends them as one command and returns the task's boolean result, or false on any exception. No
 * existence check comes before the inserts.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00559 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Lazily derived from DnsNamespace and the full type name, then kept in _Guid for
                // later reads.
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
            get { return "Add rows on BrandingCode table"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 559; }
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
                    _ReleaseDateTime = new DateTime(2015, 1, 9);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin methods

        /// <summary>
        /// Shallow copy of the plugin. The new modifier means this runs only when called through
        /// this class or through an interface it maps to.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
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

             
                // {0} appears three times, and every occurrence is replaced with the one value
                // returned by GetDBTableName. The inserts are separated by line breaks inside a
                // single command. Example: the second statement writes Code 20 with its Brand text
                // into that table. Because the codes are literals, running the step twice tries to
                // add the same codes again.
                var sqlSentence = string.Format("INSERT INTO {0} (Code, Brand) VALUES (19, 'Dallavel')\r\n" +
                                                "INSERT INTO {0} (Code, Brand) VALUES (20, 'TALRETRA New Zealand')\r\n" +
                                                "INSERT INTO {0} (Code, Brand) VALUES (21, 'TALRETRA Australia');", DatabaseUtils.GetDBTableName("BrandingCodes"));

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Blocks for the insert batch; a failure raised through the task is turned into
                // false by the catch.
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
