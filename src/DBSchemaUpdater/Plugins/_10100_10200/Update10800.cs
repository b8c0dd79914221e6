/*
 * Drops the indexes KeyGroups_IND_IDInstallation_IDSystem and
 * Cylinders_IND_IDInstallation_IDSystem in a single batch. ID and ReleaseDateTime are built on
 * first read and cached. ApplyUpdate sends the batch on a ready connection, waits for it and
 * returns false on any exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200 {
    public class Update10800 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        #region Private fields

        private System.Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion Private fields

        #region Public Properties

        public override System.Guid ID {
            get {
                // Guid.Empty marks the ID as not yet computed, so it is derived once and reused.
                if (_Guid == default(Guid)) {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description {
            get {
                return "  DROP unused/redundant  INDEXS  KeyGroups_IND_IDInstallation_IDSystem, Cylinders_IND_IDInstallation_IDSystem  ";
            }
        }

        public override int SchemaVersion { get { return 10800; } }

        public override DateTime ReleaseDateTime {
            get {
                if (_ReleaseDateTime == default(DateTime)) {
                    _ReleaseDateTime = new DateTime(2016, 3, 30);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public methods

        /// <summary>
        /// The shallow copy keeps the cached ID and release date.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection) {
            try {
                // Without a ready connection, false is returned and nothing is dropped.
                if (false == DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Both DROP INDEX statements name their table with ON and go to the server in one
                // batch. Each index must exist for its statement to succeed.
                const string UPDATE_QRY =
               "  \r\n" +
            "    drop index KeyGroups_IND_IDInstallation_IDSystem on KeyGroups ;  \r\n" +
            "    drop index Cylinders_IND_IDInstallation_IDSystem on Cylinders ;\r\n";
                var res = DatabaseUtils.ExecuteNonQuery(connection, UPDATE_QRY);
                // Blocks until the batch finishes. Any exception is caught and reported as false.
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
