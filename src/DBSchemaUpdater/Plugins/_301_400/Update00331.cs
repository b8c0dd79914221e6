/*
 * Adds the column IDCustomer to the Systems table as schema update 331. The table name comes from
 * GetDBTableName. ApplyUpdate checks the connection, runs the ALTER TABLE synchronously and
 * returns its result, with any exception reported as false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00331 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        /// <summary>
        /// Derived on first read from GuidUtils.DnsNamespace and the full type name, then cached in
        /// _Guid.
        /// </summary>
        public override System.Guid ID
        {
            get 
            {
                if (this._Guid == default(System.Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return this._Guid;
            }
        }
        public override string Description { get { return "Add field IDCustomer to dbo.Systems table"; } }
        public override int SchemaVersion { get { return 331; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(System.DateTime))
                    this._ReleaseDateTime = new System.DateTime(2014, 10, 7);

                return this._ReleaseDateTime;
            }
        }

        #region IDatabaseUpdatePlugin impleme
        /// <summary>
        /// Explicit interface members forwarding to the base class, so the interface and the base
        /// class share one Applied and AppliedDateTime state.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value;  }
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

        /// <summary>
        /// Shallow copy through MemberwiseClone.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion //IDatabaseUpdatePlugin impleme

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false with nothing executed when the connection is not ready.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // NOT NULL with DEFAULT 0 makes SQL Server fill each existing Systems row with 0,
                // so the column can be added to a populated table. Every system already present
                // ends up with IDCustomer = 0. A repeated run fails because the column already
                // exists.
                string query = string.Format(@"ALTER TABLE {0} ADD IDCustomer INT NOT NULL DEFAULT 0;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Systems"));
                Task<bool> task;

                task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the ALTER completes. A faulted task throws here and is caught
                // below.
                task.Wait();

                return task.Result;
            }
            catch (Exception exp)
            {
                return false;
            }
        }
    }
}
