/*
 * Creates the table [dbo].[Customers] as schema update 325. Its columns mirror the Resellers
 * table, with CustomerID in place of ResellerID. The identity members describe the step.
 * ApplyUpdate checks the connection, runs the CREATE TABLE synchronously and returns its result,
 * with any exception turned into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00325 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        /// <summary>
        /// Computed on first use from GuidUtils.DnsNamespace and the full type name, then cached in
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
        public override string Description { get { return "Creation of the Customers table"; } }
        public override int SchemaVersion { get { return 325; } }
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
        /// Forwarding members, so both the interface and the base class see one shared Applied and
        /// AppliedDateTime state.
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
        /// MemberwiseClone copies every field shallowly, including the cached ID, the release date
        /// and the base state.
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
                // Returns false before sending any SQL when the connection is not ready.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The table is addressed as [dbo].[Customers] literally, with no GetDBTableName
                // lookup. There is no primary key: ID is NOT NULL but has no uniqueness until
                // update 327 adds its unique index. CustomerID, DisplayName and ActivationCode are
                // required, and Email and MobilePhone are nullable.
                string query = 
@"CREATE TABLE [dbo].[Customers](
   [ID] [int] NOT NULL,
    [CustomerID] [varchar](36) NOT NULL,
   [DisplayName] [varchar](255) NOT NULL,
   [ActivationCode] [varchar](255) NOT NULL,
   [Email] [varchar](100) NULL,
   [MobilePhone] [varchar](16) NULL
);";
                Task<bool> task;

                task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Synchronous wait, so the caller receives a completed result. An exception from a
                // faulted task goes to the catch.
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
