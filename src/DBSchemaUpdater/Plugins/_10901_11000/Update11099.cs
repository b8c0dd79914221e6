/*
 * Adds the IDInstallationCreated column to the Systems table, schema step 11099. ApplyUpdate
 * checks the connection, runs one ALTER TABLE statement and waits for it, returning false on any
 * failure.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11099 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region Implementation of IDatabaseUpdatePlugin

        /// <summary>
        /// Cached identifier. The default Guid means it has not yet been computed.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Plugin unique identifier
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid())
                {
                    // Derived from the runtime type name on first access and stored in _Guid.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Plugin description
        /// </summary>
        public override string Description
        {
            get { return "ALTER Systems to ADD IDInstallationCreated"; }
        }

        /// <summary>
        /// Schema version of this update
        /// </summary>
        public override int SchemaVersion
        {
            get { return 11099; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 7, 26);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy carrying any cached values.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }


        /// <summary>
        /// Executes the update to the recieved connection
        /// </summary>
        /// <param name="connection">SqlConnection or OledbConnection which executes the script</param>
        /// <returns>True if successful</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Because the column is NOT NULL with a default of 1, SQL Server fills every
                // existing Systems row with 1 when adding it. Inserts that omit the column also
                // get 1.
                string query = "ALTER TABLE Systems ADD IDInstallationCreated int not null default (1);";

                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return (t.Result);
            }
            catch
            {
                // Adding a column that already exists raises an error, which is reported here as
                // false.
                return false;
            }
        }

        #endregion
    }

}
