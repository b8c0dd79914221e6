/*
 * Replaces the stored procedure systemCounters.GetNextIDCKey, which hands out CKey IDs from the
 * SystemCounters row for one installation and system. ID and ReleaseDateTime are computed on first
 * read and kept in private fields. ApplyUpdate checks the connection, runs the ALTER text as one
 * batch, blocks until it completes and returns false on any exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
    public class Update10786 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        #region Private fields

        private System.Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion Private fields

        #region Public Properties

        public override System.Guid ID {
            get {
                // Guid.Empty means not yet computed, so the value is built once per instance and
                // then reused.
                if (_Guid == default(Guid)) {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description {
            get {
                return "  ALTER PROCEDURE [systemCounters].[GetNextIDCKey]   adjust counter ";
            }
        }

        public override int SchemaVersion { get { return 10786; } }

        public override DateTime ReleaseDateTime {
            get {
                if (_ReleaseDateTime == default(DateTime)) {
                    _ReleaseDateTime = new DateTime(2016, 3, 29);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public methods

        /// <summary>
        /// The shallow copy carries the cached ID and release date into the clone.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection) {
            try {
                // Returns false without sending SQL when the connection is not ready.
                if (false == DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // In this version @IDInstallation and @IDSystem have no defaults, so every caller
                // must pass them. Example: NextIDCKey at 7 and @CkeyRange 3 gives 8 after the
                // first UPDATE, @NewCKeyID 7, then 10 after the range step, reserving 7 to 9.
                const string UPDATE_QRY =
               "  ALTER PROCEDURE [systemCounters].[GetNextIDCKey]\r\n" +
               "   -- Add the parameters for the stored procedure here\r\n" +
               "   @IDInstallation int,\r\n" +
               "   @IDSystem int,\r\n" +
               "   @CkeyRange int = 0,\r\n" +
               "   @NewCKeyID int output\r\n" +
               "AS\r\n" +
               "BEGIN\r\n" +
               "\r\n" +
               "   UPDATE SystemCounters Set NextIDCKey = NextIDCKey + 1   WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation\r\n" +
               "    SET @NewCKeyID = (SELECT NextIDCKey - 1 FROM SystemCounters WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation)\r\n" +
               "\r\n" +
               "   -- check if we have to jump a @KeyRange number \r\n" +
               "   IF @CkeyRange > 1 \r\n" +
               "      UPDATE SystemCounters SET NextIDCKey = NextIDCKey + @CkeyRange -1  WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n" +
               "END "
            +"  ;";
                var res = DatabaseUtils.ExecuteNonQuery(connection, UPDATE_QRY);
                // Blocks the caller until the batch ends. An exception raised here falls to the
                // catch and becomes false.
                res.Wait();
                return res.Result;
            }
            catch {
                return false;
            }
        }

        #endregion Public methods
    }
}
