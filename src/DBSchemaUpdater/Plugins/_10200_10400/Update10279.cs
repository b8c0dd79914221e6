/*
 * Changes Bootloaders.CreationInfo_Username to nvarchar(50) NOT NULL with a single ALTER TABLE
 * statement. The properties describe the update to the updater, and ApplyUpdate runs the statement
 * through DatabaseUtils after checking the connection, returning false on any failure.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    /// <summary>
    /// The ID and release date are cached on first read; the other properties are constants.
    /// </summary>
    public class Update10279 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Derived from this class's full name, so renaming or moving the class changes
                    // the input.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }
        public override String Description {
            get { return "Change Bootloaders CreationInfo_UserName to nvarchar(50) NOT NULL"; }
        }
        public override int SchemaVersion {
            get { return 10279; }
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
        /// MemberwiseClone copies the cached value-type fields, so the clone keeps any ID or date
        /// already computed.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override Boolean ApplyUpdate(Object connection) {
            // With NOT NULL, SQL Server rejects the change if any existing row holds NULL in the
            // column, and it also errors if existing text is longer than 50 characters. Either
            // error arrives as an exception and ends in the catch as false, so the column keeps
            // its old definition.
            try {
                // Verify connection ready to execute this command
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }

                // Create command
                String cmd = "ALTER TABLE Bootloaders ALTER COLUMN CreationInfo_Username nvarchar(50) NOT NULL;";

                // Execute command
                Task<Boolean> t1 = DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks until the statement finishes; a fault is rethrown here and caught below.
                t1.Wait();

                return t1.Result;
            }
            catch {
                // Any failure, including an unready connection's exception or a rejected ALTER, is
                // reported only as false.
                return false;
            }
        }
        #endregion
    }
}
