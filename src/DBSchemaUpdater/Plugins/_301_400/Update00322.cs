/*
 * Creates the database schema [resellers], owned by dbo, as schema update 322. ID, Description,
 * SchemaVersion and ReleaseDateTime describe the step. ApplyUpdate first checks the connection,
 * then runs a single CREATE SCHEMA statement and waits for it to finish. It reports the outcome as
 * a bool, and every exception becomes false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00322 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        /// <summary>
        /// Worked out on first read from GuidUtils.DnsNamespace and this class's full type name,
        /// then kept in _Guid. A field still holding default(Guid) means the value has not been
        /// worked out yet.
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
        public override string Description { get { return "Create schema [resellers]"; } }
        public override int SchemaVersion { get { return 322; } }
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
        /// These explicit interface members forward to the base class. Code that holds the plugin
        /// as an IDatabaseUpdatePlugin therefore reads and writes the same Applied and
        /// AppliedDateTime values as the base type.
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
        /// MemberwiseClone makes a shallow copy, so the copy carries the cached ID, the release
        /// date and the base-class state such as Applied.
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
                // Returns false before any SQL is sent when the connection cannot take a command.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                string query = @"CREATE SCHEMA [resellers] AUTHORIZATION [dbo];";
                Task<bool> task;

                task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the statement completes, so the returned bool is final. If the task
                // faults, Wait throws, and the catch below turns that into false.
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
