/*
 * Schema step 491 adds StartDST and EndDST smalldatetime columns to the ElectronicKeys table named
 * by GetDBTableName. Both columns have a default of 1900-01-01. Step 492 then changes
 * CreateElectronicKey to write them. ApplyUpdate sends one ALTER TABLE statement after the
 * connection check and reports success or failure as a bool.
 */
using System;
using Common = DBSchemaUpdaterCommon;
using SU = DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00491 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the computed ID; Guid.Empty marks it as unset.
        /// </summary>
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        public override System.Guid ID
        {
            get
            {
                // Derived on first use from the DnsNamespace value and the full type name.
                if (_Guid == default(System.Guid))
                    _Guid = SU.GuidUtils.Create(SU.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter ElectronicKeys Table to Add StartDST and EndDST"; }
        }

        public override int SchemaVersion
        {
            get { return 491; }
        }

        public override System.DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(System.DateTime))
                    _ReleaseDateTime = new System.DateTime(2014, 11, 17);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // The copy is shallow and keeps the cached values as they are.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection ends the step with false and no schema change.
                if (!Common.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // 1900/01/01 is the lowest value smalldatetime can hold. The columns are nullable
                // and WITH VALUES is not given, so the default applies to new rows only, and
                // existing rows get NULL. The statement fails if either column already exists.
                string queryString = String.Format(
                    "ALTER TABLE {0} ADD StartDST smalldatetime DEFAULT '1900/01/01', EndDST smalldatetime DEFAULT '1900/01/01';",
                    Common.DatabaseUtils.GetDBTableName("ElectronicKeys"));

                var task = Common.DatabaseUtils.ExecuteNonQuery(connection, queryString);
                // Blocks for the result; an exception from the task becomes false in the catch.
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
        /// Forwards to the inherited Applied; it does not recurse, because the explicit member
        /// cannot be reached through this.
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
