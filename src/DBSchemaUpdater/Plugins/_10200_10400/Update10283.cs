/*
 * Changes CompanyData.City to nchar(50) with one ALTER TABLE statement, run by ApplyUpdate through
 * DatabaseUtils after a connection check. The properties give the updater this step's ID, version,
 * description and release date.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    /// <summary>
    /// ID and ReleaseDateTime are computed once on first read; the remaining properties return
    /// constants.
    /// </summary>
    public class Update10283 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Derived from this class's full type name, so a rename or namespace move
                    // alters the input.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }
        public override String Description {
            get { return "Change CompanyData City to nchar(50)"; }
        }
        public override int SchemaVersion {
            get { return 10283; }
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
        /// Shallow copy; the cached value-type fields come along with their current values.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override Boolean ApplyUpdate(Object connection) {
            // nchar(50) stores every value at exactly 50 characters: a 6-character city gets 44
            // trailing spaces. If an existing value is longer than 50 characters, the statement
            // fails, the catch returns false and City keeps its old type.
            try {
                // Verify connection ready to execute this command
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Create command
                String cmd = "ALTER TABLE CompanyData ALTER COLUMN City nchar(50);";

                // Execute command
                Task<Boolean> t1 = DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks until completion; an exception from the task is rethrown here as an
                // AggregateException.
                t1.Wait();

                return t1.Result;
            }
            catch {
                // Every exception is swallowed and turned into false, without the reason.
                return false;
            }
        }
        #endregion
    }
}
