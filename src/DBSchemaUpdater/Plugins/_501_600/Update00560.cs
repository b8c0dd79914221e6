/*
 * Adds one schema step that creates a stored procedure returning Firmwares rows for a given major
 * version, installation and firmware type, highest minor version first. ApplyUpdate checks the
 * connection, then submits the CREATE PROCEDURE text as its own command. It blocks on the returned
 * task and passes its boolean result back. Exceptions become false, and so does a second run,
 * since the procedure then already exists.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00560 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Computed from DnsNamespace and the full type name on first access; later reads
                // return the stored value.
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
            get { return "Creation of the Stored Procedure [firmwares].[GetLastMinorVersionByMajorVersion]"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 560; }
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
        /// Shallow copy with both cached fields; it hides the base Clone, so base-typed references
        /// do not reach it.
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

                // All three parameters lack defaults, so each must be passed. The procedure
                // returns every matching row, not just one; the ORDER BY puts the highest
                // Version_Minor first. Example: major 3 with minors 1, 4 and 2 returns them in the
                // order 4, 2, 1, so the first row holds the latest minor. @IDInstallation is
                // declared tinyint, so it only accepts values from 0 to 255.
                var sqlSentence = "CREATE PROCEDURE [firmwares].[GetLastMinorVersionByMajorVersion]\r\n" +
                                  "    @Version_Major int,\r\n" +
                                  "    @IDInstallation tinyint,\r\n" +
                                  "    @FirmwareType tinyint\r\n" +
                                  "AS\r\n" +
                                  "BEGIN\r\n" +
                                  "   SET NOCOUNT ON;\r\n" +
                                  "   SELECT * FROM Firmwares WHERE (Version_Major = @Version_Major) AND (IDInstallation = @IDInstallation) AND (FirmwareType = @FirmwareType) ORDER BY Version_Minor DESC\r\n" +
                                  "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Waits synchronously for the creation to finish; a faulted task throws here and
                // ApplyUpdate answers false.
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
