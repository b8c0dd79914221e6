/*
 * Adds the column IDReseller to the Installations table as schema update 330. The table name is
 * resolved with GetDBTableName. ApplyUpdate checks the connection, runs the ALTER TABLE
 * synchronously and returns its bool result, and every exception is turned into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00330 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        /// <summary>
        /// Lazily computed from GuidUtils.DnsNamespace and the full type name, then cached.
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
        public override string Description { get { return "Add field IDReseller to dbo.Installations table"; } }
        public override int SchemaVersion { get { return 330; } }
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
        /// Pass-through to the base class's Applied and AppliedDateTime.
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
        /// Returns a shallow MemberwiseClone copy.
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
                // Returns false without touching the table when the connection is not ready.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // NOT NULL with DEFAULT 0 lets the column be added to a table that already has
                // rows, because SQL Server fills each existing row with the default. Every
                // installation already present therefore gets IDReseller = 0. Adding the column
                // again fails because it already exists.
                string query = string.Format(@"ALTER TABLE {0} ADD IDReseller INT NOT NULL DEFAULT 0;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Installations"));
                Task<bool> task;

                task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Waits synchronously for the ALTER. A faulted task throws here and is caught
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
