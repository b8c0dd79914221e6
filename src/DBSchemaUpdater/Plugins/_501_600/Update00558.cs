/*
 * Adds one schema step that replaces the body of an existing stored procedure listing every AAKeys
 * row for one company code, sorted by IDInstallation. Because it uses ALTER rather than CREATE,
 * the procedure must already exist, or the command fails and ApplyUpdate returns false. Otherwise
 * ApplyUpdate follows the same sequence as the other steps: check the connection, send one
 * command, wait, return the boolean outcome, and map exceptions to false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00558 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Derived lazily from DnsNamespace and the full type name and then cached; the
                // check against the default value triggers the computation.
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
            get { return "ALTER PROCEDURE [aaKeys].[SelectAllAAKeysByAACompanyCode]"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 558; }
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
                    _ReleaseDateTime = new DateTime(2014, 12, 19);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin methods

        /// <summary>
        /// Shallow copy; hides the base Clone instead of overriding it, so the call resolves by the
        /// reference's static type.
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

                // The new body qualifies the table as dbo.AAKeys and orders rows by
                // IDInstallation. Example: with @AACompanyCode = 2, rows whose IDInstallation
                // values are 7, 3 and 5 come back as 3, 5, 7. Only the matching company code is
                // returned. ALTER PROCEDURE must be the only statement in its batch, which is why
                // the text holds nothing else.
                var sqlSentence = "ALTER PROCEDURE [aaKeys].[SelectAllAAKeysByAACompanyCode]\r\n" +
                                   "   @AACompanyCode tinyint\r\nAS\r\n" +
                                   "BEGIN\r\n" +
                                   "   SET NOCOUNT ON;\r\n" +
                                   "   SELECT * FROM dbo.AAKeys WHERE (AACompanyCode = @AACompanyCode) ORDER BY IDInstallation;\r\n" +
                                   "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Waits synchronously for the command; an exception from a faulted task is caught
                // below and reported as false.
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
