/*
 * Replaces the stored procedure systemCounters.GetNextIDKeyGroup, which returns the next key group
 * ID from the SystemCounters row for one installation and system. It can also skip the counter
 * ahead by a requested range. ID and ReleaseDateTime are filled on first read and cached.
 * ApplyUpdate runs the ALTER text synchronously on a ready connection and maps any exception to
 * false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
    public class Update10787 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        #region Private fields

        private System.Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion Private fields

        #region Public Properties

        public override System.Guid ID {
            get {
                // Guid.Empty means not yet computed. The value is then derived from the DNS
                // namespace value and the type's full name, and cached.
                if (_Guid == default(Guid)) {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description {
            get {
                return "  ALTER PROCEDURE [systemCounters].[GetNextIDKeyGroup]   adjust counter ";
            }
        }

        public override int SchemaVersion { get { return 10787; } }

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
        /// The shallow copy keeps the cached field values, so the clone reports the same ID.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection) {
            try {
                // A connection that is not ready ends the update with false and no SQL is run.
                if (false == DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Example: NextIDKeyGroup at 20 with @KeyGroupRange 1 becomes 21 and returns 20.
                // The range step only runs above 1, so with a range of 4 it would reach 24,
                // reserving 20 to 23.
                const string UPDATE_QRY =
                "   ALTER PROCEDURE [systemCounters].[GetNextIDKeyGroup]\r\n" +
            "   @IDInstallation int = 0,\r\n" +
            "   @IDSystem int = 0,\r\n" +
            "   @KeyGroupRange int = 0 ,\r\n" +
            "   @NewIDKeyGroup int output\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT ON;\r\n" +
            "\r\n" +
            "   UPDATE SystemCounters SET NextIDKeyGroup = NextIDKeyGroup + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n" +
            "   SET @NewIDKeyGroup = ( SELECT NextIDKeyGroup - 1 FROM SystemCounters WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) )\r\n" +
            "\r\n" +
            "      -- check if we have to jump a @CylinderRange number \r\n" +
            "   IF @KeyGroupRange > 1 \r\n" +
            "      UPDATE SystemCounters SET NextIDKeyGroup = NextIDKeyGroup + @KeyGroupRange -1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n" +
            "END"
            +"  ;";
                var res = DatabaseUtils.ExecuteNonQuery(connection, UPDATE_QRY);
                // Waiting turns the asynchronous call into a blocking one. A failure here is
                // caught below and yields false.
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
