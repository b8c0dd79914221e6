/*
 * Drops the Features_Wipe column from the table whose name DatabaseUtils.GetDBTableName returns
 * for "ElectronicProducts". It runs one ALTER TABLE statement through
 * DatabaseUtils.ExecuteNonQuery after checking the connection, and reports the result as a bool.
 * The identifier and release date are cached on first read, and the applied state lives in the
 * base class.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00599 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Alter electronicProducts table to drop wipe column";
            }
        }

        /// <summary>
        /// Version of database againts this update plugin can be applied
        /// </summary>
        public override int SchemaVersion
        {
            get { return 599; }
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
                    _ReleaseDateTime = new DateTime(2015, 2, 3);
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
            // A shallow copy that carries over the cached ID and release date and every base-class
            // field as they stand.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the Update 
        /// </summary>
        /// <param name="connection">DB connection object</param>
        /// <returns>True if applyed and False if not</returns>
        public override bool ApplyUpdate(object connection)
        {
            // A connection that is not ready gives false before any SQL is sent, and any exception
            // in the block gives false as well.
            try
            {
                //Check the connection
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // Only the table name is inserted at {0}; the column name is literal. SQL Server
                // refuses the statement if the column is already gone or if a constraint or index
                // still depends on it. Either way the failure reaches the caller as false, whether
                // it comes back as an exception or as a false task result.
                string sQuery = String.Format(
@"ALTER TABLE {0} DROP COLUMN Features_Wipe;", DatabaseUtils.GetDBTableName("ElectronicProducts"));

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sQuery);
                task.Wait();
                // Result is read after Wait has completed, so the plugin reports exactly the bool
                // that ExecuteNonQuery produced.
                return task.Result;
            }
            catch
            {
                // A faulted task makes Wait throw an AggregateException, which ends up here as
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
