/*
 * Shifts NextSubMasterCKeySecurityUID in the SystemCounters table by a fixed amount with one
 * UPDATE statement, run through DatabaseUtils.ExecuteNonQuery after a connection check. Identifier
 * caching, release date and the base-stored applied state follow the same pattern as the other
 * update plugins.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00697 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Settings

        private Guid _Guid; /// <summary>
        /// Plugin indentifier
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        public override String Description
        {
            get
            {
                return "UPDATE SystemCounters";
            }
        }

        /// <summary>
        /// Version of database againts this update plugin can be applied
        /// </summary>
        public override int SchemaVersion
        {
            get { return 697; }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Update relesed date time
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 5, 28);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the Update 
        /// </summary>
        /// <param name="connection">DB connection object</param>
        /// <returns>True if applyed and False if not</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                //Check the connection
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // The UPDATE has no WHERE clause, so every row of SystemCounters changes. The new
                // value is old − 8001 + 32769: a stored 8001 becomes 32769 and a stored 8100
                // becomes 32868, a net gain of 24768. Each run adds 24768 again. The table name is
                // written literally rather than obtained from GetDBTableName. With no arguments,
                // Format returns the text unchanged.
                string sQuery = string.Format(
@"UPDATE SystemCounters SET NextSubMasterCKeySecurityUID = (NextSubMasterCKeySecurityUID - 8001 + 32769);");


                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sQuery);
                task.Wait();
                // Success depends only on Wait returning without an exception; the bool inside the
                // task is not read.
                return true;
            }
            catch
            {
                // A faulted task makes Wait throw an AggregateException, which is reported here as
                // false along with any other exception.
                return false;
            }
        }

        #endregion

        #region Implement Interface

        bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }

        #endregion
    }
}
