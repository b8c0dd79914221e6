/*
 * Replaces the stored procedure systemCounters.GetNextIDCylinder, which hands out cylinder IDs
 * from the SystemCounters row for one installation and system. ID and ReleaseDateTime compute
 * their value on first read and cache it in a private field. ApplyUpdate checks the connection,
 * sends the ALTER text as one batch, waits for it to finish and reports every failure as false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
    public class Update10785 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        #region Private fields

        private System.Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion Private fields

        #region Public Properties

        public override System.Guid ID {
            get {
                // Guid.Empty means not yet computed, so the value is built once per instance from
                // the DNS namespace value and the type's full name.
                if (_Guid == default(Guid)) {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description {
            get {
                return "ALTER PROCEDURE [systemCounters].[GetNextIDCylinder] adjust counter ";
            }
        }

        public override int SchemaVersion { get { return 10785; } }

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
        /// MemberwiseClone is a shallow copy, so the clone keeps any cached ID and release date.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection) {
            try {
                // An unready connection ends the update with false before any SQL is sent.
                if (false == DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Example: with NextIDCylinder at 100 and @CylinderRange 5, the first UPDATE makes
                // it 101, @NewCylinderID gets 100, and the range step adds 4 to give 105, so IDs
                // 100 to 104 go to the caller. A range of 0 or 1 reserves one ID.
                const string UPDATE_QRY =
                "   ALTER PROCEDURE [systemCounters].[GetNextIDCylinder]\r\n" +
            "   @IDInstallation int = 0,\r\n" +
            "   @IDSystem int = 0,\r\n" +
            "   @CylinderRange int = 0,\r\n" +
            "   @NewCylinderID int output\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT ON;\r\n" +
            "   BEGIN TRANSACTION\r\n" +
            "   -- normal update\r\n" +
            "   UPDATE SystemCounters SET NextIDCylinder = NextIDCylinder + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n" +
            "   SET @NewCylinderID = ( SELECT NextIDCylinder - 1 FROM SystemCounters WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) )\r\n" +
            "\r\n" +
            "   -- check if we have to jump a @CylinderRange number \r\n" +
            "   IF @CylinderRange > 1 \r\n" +
            "      UPDATE SystemCounters SET NextIDCylinder = NextIDCylinder + @CylinderRange -1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n" +
            "\r\n" +
            "   COMMIT TRANSACTION\r\n" +
            "END "
            +"  ;";
                var res = DatabaseUtils.ExecuteNonQuery(connection, UPDATE_QRY);
                // Wait blocks until the batch completes, and any exception it raises is caught
                // below.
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
