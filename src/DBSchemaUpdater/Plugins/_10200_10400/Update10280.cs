/*
 * Changes CompanyData.CompanyName to nchar(100) with one ALTER TABLE statement, run by ApplyUpdate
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
    /// ID and ReleaseDateTime are computed on first read and cached; the rest are constants.
    /// </summary>
    public class Update10280 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Derived from this class's full type name, so the ID's input changes if the
                    // class is renamed or moved.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }
        public override String Description {
            get { return "Change CompanyData CompanyName to nchar(100)"; }
        }
        public override int SchemaVersion {
            get { return 10280; }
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
        /// Shallow copy that carries over the cached value-type fields.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override Boolean ApplyUpdate(Object connection) {
            // nchar is fixed length, so shorter values are padded with spaces; a 10-character name
            // is stored as those 10 characters followed by 90 spaces. If any existing value is
            // longer than 100 characters, the statement fails, the catch returns false and the
            // column is unchanged.
            try {
                // Verify connection ready to execute this command
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Create command
                String cmd = "ALTER TABLE CompanyData ALTER COLUMN CompanyName nchar(100);";

                // Execute command
                Task<Boolean> t1 = DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks until the statement completes; a faulted task throws here.
                t1.Wait();

                return t1.Result;
            }
            catch {
                // Every exception is collapsed to false without detail.
                return false;
            }
        }
        #endregion
    }
}
