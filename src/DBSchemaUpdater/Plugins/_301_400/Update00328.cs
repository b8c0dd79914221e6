/*
 * Adds the column NextIDReseller to the Counters table as schema update 328. The table name is
 * resolved through GetDBTableName and formatted into an ALTER TABLE statement. ApplyUpdate checks
 * the connection, runs the statement synchronously and returns its bool result, with exceptions
 * mapped to false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00328 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        /// <summary>
        /// Lazily built from GuidUtils.DnsNamespace and the full type name, then cached.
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
        public override string Description { get { return "Add field NextIDReseller to dbo.Counters table"; } }
        public override int SchemaVersion { get { return 328; } }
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
        /// Explicit members that delegate to the base class's Applied and AppliedDateTime.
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
        /// MemberwiseClone shallow copy, including the cached fields and the base state.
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
                // Stops with false before altering anything when the connection is not ready.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // NOT NULL combined with DEFAULT 1 lets the column be added even when Counters
                // already has rows, because SQL Server fills each existing row with the default.
                // For example, a table holding one row ends up with NextIDReseller = 1 in that
                // row. Running the statement a second time fails because the column already
                // exists.
                string query = string.Format(@"ALTER TABLE {0} ADD NextIDReseller INT NOT NULL DEFAULT 1;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Counters"));
                Task<bool> task;

                task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Waits for the ALTER to complete. A faulted task throws here and ends in the
                // catch.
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
