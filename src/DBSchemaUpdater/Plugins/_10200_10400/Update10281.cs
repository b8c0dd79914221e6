/*
 * Changes CompanyData.Address1 to nchar(50) with one ALTER TABLE statement, run by ApplyUpdate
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
    /// ID and ReleaseDateTime are filled in on first read and then reused; the other properties are
    /// constants.
    /// </summary>
    public class Update10281 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Built from this class's full type name, so renaming or moving the class
                    // changes the input.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }
        public override String Description {
            get { return "Change CompanyData Address1 to nchar(50)"; }
        }
        public override int SchemaVersion {
            get { return 10281; }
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
        /// The copy includes any ID or date already cached, since both fields are value types.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override Boolean ApplyUpdate(Object connection) {
            // nchar(50) is fixed length: a 7-character address is stored with 43 trailing spaces
            // to fill 50 characters. If an existing value is longer than 50 characters, the ALTER
            // fails, the column stays as it was and the method returns false.
            try {
                // Verify connection ready to execute this command
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Create command
                String cmd = "ALTER TABLE CompanyData ALTER COLUMN Address1 nchar(50);";

                // Execute command
                Task<Boolean> t1 = DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks until the command finishes; if the task faulted, the exception surfaces
                // here.
                t1.Wait();

                return t1.Result;
            }
            catch {
                // Any exception becomes false, so the caller cannot tell a bad connection from a
                // rejected ALTER.
                return false;
            }
        }
        #endregion
    }
}
