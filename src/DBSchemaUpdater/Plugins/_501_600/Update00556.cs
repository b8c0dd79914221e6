/*
 * Adds one schema step that creates a stored procedure for setting Active = 0 on AAKeys rows that
 * match both an ID and a company code. Callers read ID, Description, SchemaVersion and
 * ReleaseDateTime as metadata, then call ApplyUpdate with a connection. ApplyUpdate checks the
 * connection, sends the procedure text as a single command and blocks until it finishes. A refused
 * connection, a false result and any exception are all returned as false; none is thrown.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00556 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Built on first read from DnsNamespace and the full type name, so it depends only
                // on the class name. A result equal to Guid.Empty would be recomputed on every
                // read.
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
            get { return "CREATE PROCEDURE [aaKeys].[DisableAAKey]"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 556; }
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
                    _ReleaseDateTime = new DateTime(2014, 12, 17);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin methods

        /// <summary>
        /// Makes a shallow copy; both fields are value types, so the copy gets its own cached
        /// values. Because of new, this hides the base Clone rather than overriding it, so a call
        /// through a DatabaseUpdatePluginBase reference runs the base version.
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

                // CREATE PROCEDURE must open its batch, so nothing comes before it. A second run
                // fails because the procedure already exists. @ID defaults to 0, but
                // @AACompanyCode has no default and must be passed. Example: @ID = 5,
                // @AACompanyCode = 2 deactivates only rows matching both values.
                var sqlSentence = "CREATE PROCEDURE [aaKeys].[DisableAAKey]\r\n@ID int = 0,\r\n@AACompanyCode tinyint" +
                                  "\r\nAS\r\n" +
                                  "BEGIN\r\n" +
                                  "   SET NOCOUNT ON;\r\n" +
                                  "   UPDATE AAKeys SET Active = 0 WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)    \r\n" +
                                  "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Wait blocks until the command ends. A faulted task throws AggregateException
                // here, and the catch turns it into false.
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
