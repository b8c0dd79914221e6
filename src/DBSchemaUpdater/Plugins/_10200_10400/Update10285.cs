/*
 * Changes CompanyData.Country to nchar(50) with one ALTER TABLE statement, run by ApplyUpdate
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
    /// ID and ReleaseDateTime are set on first read and reused; the other properties are constants.
    /// </summary>
    public class Update10285 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Built from this class's full type name, so moving or renaming the class
                    // changes its input.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }
        public override String Description {
            get { return "Change CompanyData Country to nchar(50)"; }
        }
        public override int SchemaVersion {
            get { return 10285; }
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
        /// MemberwiseClone gives the clone its own copies of the cached Guid and DateTime.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override Boolean ApplyUpdate(Object connection) {
            // nchar(50) pads shorter values with spaces, so a 7-character country is stored with
            // 43 trailing spaces. An existing value longer than 50 characters makes the statement
            // fail, and the method returns false with Country unchanged.
            try {
                // Verify connection ready to execute this command
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Create command
                String cmd = "ALTER TABLE CompanyData ALTER COLUMN Country nchar(50);";

                // Execute command
                Task<Boolean> t1 = DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks until the statement completes; a fault from the task is thrown here and
                // caught below.
                t1.Wait();

                return t1.Result;
            }
            catch {
                // Any exception is reported as false, the same result as an unready connection.
                return false;
            }
        }
        #endregion
    }
}
