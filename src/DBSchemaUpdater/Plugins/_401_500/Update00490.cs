/*
 * Schema step 490 drops the ActivationCode column from the table that GetDBTableName returns for
 * "Customers". The steps numbered 488 and 489 rewrite the two customer procedures so that neither
 * names that column. ApplyUpdate runs one ALTER TABLE statement and returns its outcome as a bool,
 * with any exception turned into false.
 */
using System;
using Common = DBSchemaUpdaterCommon;
using SU = DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00490 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached ID; Guid.Empty means not yet set.
        /// </summary>
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        public override System.Guid ID
        {
            get
            {
                // Computed once from the DnsNamespace value and this class's full type name.
                if (_Guid == default(System.Guid))
                    _Guid = SU.GuidUtils.Create(SU.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Remove the field Activation Code from the Customers table"; }
        }

        public override int SchemaVersion
        {
            get { return 490; }
        }

        public override System.DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(System.DateTime))
                    _ReleaseDateTime = new System.DateTime(2014, 11, 13);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy that carries over the cached fields.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before the table is touched if the connection is not ready.
                if (!Common.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                
                // The table name comes from GetDBTableName and is not quoted here. DROP COLUMN
                // fails if the column is already gone, so running this step a second time reports
                // false, and it also fails while a constraint or index still depends on the
                // column.
                string queryString = String.Format(
                    "ALTER TABLE {0} DROP COLUMN ActivationCode;",
                    Common.DatabaseUtils.GetDBTableName("Customers"));

                var task = Common.DatabaseUtils.ExecuteNonQuery(connection, queryString);
                // Waits for the command to finish. An exception from the task goes to the catch.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #region IDatabaseUpdatePlugin Members
        /// <summary>
        /// Reaches the inherited Applied, because the explicit member is hidden from this.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return this.Applied;
            }
            set
            {
                this.Applied = value;
            }
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return this.AppliedDateTime;
            }
            set
            {
                this.AppliedDateTime = value;
            }
        }
        #endregion
    }
}
