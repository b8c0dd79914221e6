/*
 * Adds a unique nonclustered index on ID to the Customers table as schema update 327. The table
 * name comes from GetDBTableName and is formatted into the CREATE INDEX statement. ApplyUpdate
 * checks the connection, runs the statement synchronously and returns its result. Any exception
 * becomes false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00327 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        /// <summary>
        /// Computed once from GuidUtils.DnsNamespace and the full type name, then returned from the
        /// _Guid cache.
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
        public override string Description { get { return "Creation of the customers index"; } }
        public override int SchemaVersion { get { return 327; } }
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
        /// Forwards Applied and AppliedDateTime to the base class, so the interface view and the
        /// base view share one state.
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
        /// Returns a shallow copy made by MemberwiseClone.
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
                // Returns false with no SQL sent when the connection is not ready.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // {0} becomes GetDBTableName("Customers"), and that table must exist before this
                // runs. With UNIQUE and IGNORE_DUP_KEY = OFF, any duplicate ID already in the
                // table makes the build fail, and later duplicate inserts are rejected with an
                // error. ONLINE = OFF keeps other work off the table during the build. The index
                // is placed on the PRIMARY filegroup.
                string query = string.Format(
                    @"CREATE UNIQUE NONCLUSTERED INDEX [Customer_IND_ID] ON {0} 
(
   [ID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", 
                    DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Customers"));
                Task<bool> task;

                task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the index exists or the task faults. A fault throws here and is
                // caught below.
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
