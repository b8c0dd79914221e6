using System;
using System.Collections.Generic;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._301_400
{
    /// <summary>
    /// Creates one CompanyCounters row per distinct AACompanyCode in Installations, every counter
    /// starting at 1. Later plugins in this range overwrite these counters with the global values
    /// from Counters.
    /// </summary>
    public class Update00391 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Members

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Public Properties

        /// <summary>
        /// Unique ID of the plugin
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID is derived from the type name, so it stays the same on every run and
                    // must not change once this plugin has been applied anywhere.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Description of the database update plugin
        /// </summary>
        public override string Description => "Initialize the companyCountersTable";

        /// <summary>
        /// Check To See The Coresponding Schema Version Of This Update Plugin
        /// </summary>
        public override int SchemaVersion => 391;

        /// <summary>
        /// Release date and time
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Set lazily because default(DateTime) is the "not yet set" marker.
                    _ReleaseDateTime = new DateTime(2014, 11, 03);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method to clone the plugin readonly properties must be retrieved from original one whenever we clone an IDatabaseUpdatePlugin instance
        /// </summary>
        /// <returns>New instance of IDatabaseUpdatePlugin with same plugin essential properties values as original IDatabaseUpdatePlugin instance</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy, so the cached ID and release date carry over to the clone unchanged.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Method to apply update on database
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not usable, the plugin reports failure without running
                // any SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                try
                {
                    //Create companyCounters
                    //Select rows needed for inserting values
                    var qry1 = $@"SELECT DISTINCT AACompanyCode FROM Installations";
                    var task = DatabaseUtils.ExecuteQuery(connection, qry1);
                    // Blocks until the query finishes. A failure surfaces here as an exception,
                    // which the inner catch turns into false.
                    task.Wait();

                    //Create list of all AACompanyCodes from Installations
                    var lstAAcodes = new List<byte>();
                    foreach (Dictionary<string, object> item in task.Result)
                    {
                        // The direct cast requires the column to come back boxed as a byte. Any
                        // other numeric type throws InvalidCastException and the plugin returns
                        // false.
                        lstAAcodes.Add((byte)item["AACompanyCode"]);
                    }

                    //Insert default values into companyCounters. 
                    foreach (var code in lstAAcodes)
                    {
                        // The code is a byte, so interpolating it can only produce digits. No rows
                        // are inserted when Installations is empty. Rerunning the plugin inserts
                        // the same codes again, and the outcome depends on any key that
                        // CompanyCounters has.
                        qry1 = $@" INSERT INTO CompanyCounters (AACompanyCode,NextIDDownloader,NextIDBootloader,NextIDFirmware,NextIDAAKey,
                                    NextIDElectronicProduct,NextMasterAAKeyHWUID,NextAAKeyHWUID) VALUES ({code},1,1,1,1,1,1,1)";
                        // The bool result of each insert is ignored. Only an exception stops the
                        // loop, and rows inserted before the failure remain.
                        DatabaseUtils.ExecuteNonQuery(connection, qry1).Wait();
                    }

                    // Reached only when every insert finished without throwing.
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            catch
            {
                // ignored
            }

            return false;
        }

        #endregion
    }
}
