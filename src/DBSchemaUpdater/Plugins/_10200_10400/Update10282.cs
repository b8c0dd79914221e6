/*
 * Changes CompanyData.Address2 to nchar(50) with one ALTER TABLE statement, run by ApplyUpdate
 * through DatabaseUtils after a connection check. The properties give the updater this step's ID,
 * version, description and release date.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    /// <summary>
    /// ID and ReleaseDateTime are cached after their first read; Description and SchemaVersion are
    /// constants.
    /// </summary>
    public class Update10282 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private members
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Overrides Properties
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The input is this class's full type name, so moving or renaming the class
                    // changes what the ID is built from.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }
        public override String Description {
            get { return "Change CompanyData Address2 to nchar(50)"; }
        }
        public override int SchemaVersion {
            get { return 10282; }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new System.DateTime(2015, 11, 19);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// MemberwiseClone copies the cached Guid and DateTime by value along with every other
        /// field.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override Boolean ApplyUpdate(Object connection) {
            // Values shorter than 50 characters are padded with spaces to exactly 50, for example
            // 20 characters plus 30 spaces. Existing values longer than 50 characters make SQL
            // Server reject the ALTER, which ends in the catch as false and leaves the column
            // unchanged.
            try {
                // Verify connection ready to execute this command
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Create command
                String cmd = "ALTER TABLE CompanyData ALTER COLUMN Address2 nchar(50);";

                // Execute command
                Task<Boolean> t1 = DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks the calling thread until the task ends; a fault is thrown here.
                t1.Wait();

                return t1.Result;
            }
            catch {
                // Failures of any kind are reported only as false.
                return false;
            }
        }
        #endregion
    }
}
