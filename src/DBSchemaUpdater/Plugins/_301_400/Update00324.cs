/*
 * Creates the table [dbo].[Resellers] as schema update 324. The table has a numeric ID, a
 * ResellerID string, a display name, an activation code and optional contact fields. The identity
 * members describe the step. ApplyUpdate checks the connection, runs the CREATE TABLE
 * synchronously, returns its bool result and maps exceptions to false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00324 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        /// <summary>
        /// Lazily computed from GuidUtils.DnsNamespace and the class's full type name, then cached
        /// so later reads reuse the same value.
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
        public override string Description { get { return "Creation of the Resellers table"; } }
        public override int SchemaVersion { get { return 324; } }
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
        /// Explicit interface members passing straight through to the base class's Applied and
        /// AppliedDateTime.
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
        /// Shallow copy through MemberwiseClone, including the cached identity fields and the
        /// base-class state.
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
                // Returns false without running anything when the connection cannot execute a
                // command.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The table is named as [dbo].[Resellers] directly, not through GetDBTableName. It
                // gets no primary key or identity column: ID is a plain NOT NULL int, and the
                // unique index on ID is a separate step, update 326. ResellerID, DisplayName and
                // ActivationCode must be supplied on every insert, while Email and MobilePhone may
                // be NULL.
                string query =
@"CREATE TABLE [dbo].[Resellers](
   [ID] [int] NOT NULL,
    [ResellerID] [varchar](36) NOT NULL,
   [DisplayName] [varchar](255) NOT NULL,
   [ActivationCode] [varchar](255) NOT NULL,
   [Email] [varchar](100) NULL,
   [MobilePhone] [varchar](16) NULL
);";
                Task<bool> task;

                task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the DDL completes. A faulted task throws here and is caught below.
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
