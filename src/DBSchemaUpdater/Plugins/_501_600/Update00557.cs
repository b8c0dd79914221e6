/*
 * Adds one schema step that creates a stored procedure for removing AAKeys rows that match an ID
 * and a company code. ApplyUpdate first makes sure the connection can run a command. It then sends
 * the CREATE PROCEDURE text alone, waits for the task and returns its boolean result. Exceptions
 * from the check, the execution or the wait all become false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00557 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Computed once from DnsNamespace and this type's full name, then reused; renaming
                // the class changes the value.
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
            get { return "CREATE PROCEDURE [aaKeys].[DeleteAAKey]"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 557; }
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
        /// Shallow copy of this plugin, including both cached value fields. Since the method is
        /// declared new, callers holding a base-class reference still get the base implementation.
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

                // Unlike the disable step, this removes rows outright. Both conditions must match:
                // @ID = 5 with @AACompanyCode = 2 leaves a row with ID 5 under company code 3 in
                // place. @AACompanyCode has no default, so callers must supply it. Rerunning fails
                // because the procedure name is already taken.
                var sqlSentence = "CREATE PROCEDURE [aaKeys].[DeleteAAKey]\r\n@ID int = 0,\r\n@AACompanyCode tinyint" +
                                  "\r\nAS\r\n" +
                                  "BEGIN\r\n" +
                                  "   SET NOCOUNT ON;\r\n" +
                                  "    DELETE FROM AAKeys WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)    \r\n" +
                                  "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Blocks until the command completes; a fault surfaces here as an exception and
                // ends up as false.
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
