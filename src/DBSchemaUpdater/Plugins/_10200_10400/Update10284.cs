/*
 * Changes CompanyData.State to nchar(50) with one ALTER TABLE statement, run by ApplyUpdate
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
    /// ID and ReleaseDateTime are lazily filled and cached; Description and SchemaVersion are fixed
    /// values.
    /// </summary>
    public class Update10284 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Uses this class's full type name as the input, so renaming or moving the
                    // class changes it.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }
        public override String Description {
            get { return "Change CompanyData State to nchar(50)"; }
        }
        public override int SchemaVersion {
            get { return 10284; }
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
        /// The clone receives copies of both cached value-type fields as they are at the time of
        /// the call.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override Boolean ApplyUpdate(Object connection) {
            // With nchar(50), a 5-character state is stored with 45 padding spaces. If any
            // existing State value is longer than 50 characters, SQL Server rejects the ALTER, the
            // catch returns false and the column is left as it was.
            try {
                // Verify connection ready to execute this command
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Create command
                String cmd = "ALTER TABLE CompanyData ALTER COLUMN State nchar(50);";

                // Execute command
                Task<Boolean> t1 = DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Waits synchronously for the command; a faulted task throws here.
                t1.Wait();

                return t1.Result;
            }
            catch {
                // All exceptions end as false, with no detail passed on to the caller.
                return false;
            }
        }
        #endregion
    }
}
