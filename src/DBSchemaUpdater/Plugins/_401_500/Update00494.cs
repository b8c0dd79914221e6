/*
 * Defines schema update 494, which adds an integer column NextCylinderHwGroup to the
 * SystemCounters table, whose name comes from DatabaseUtils.GetDBTableName. ApplyUpdate checks the
 * connection, runs the single ALTER TABLE through DatabaseUtils.ExecuteNonQuery, waits for it, and
 * returns its bool result, or false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00494 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdate Members
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Add field NextCylinderHwGroup to dbo.SystemCounters table "; }
        }

        public override int SchemaVersion
        {
            get { return 494; }
        }


        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2014, 11, 19);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // NOT NULL together with DEFAULT 1 allows the column to be added to a table that
                // already holds rows, and each existing row receives 1. A second run fails because
                // the column already exists, and the update reports false.
                string CommandText = string.Format("ALTER TABLE {0} ADD NextCylinderHwGroup INT NOT NULL DEFAULT 1;", DatabaseUtils.GetDBTableName("SystemCounters"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);

                // Blocking here keeps the plugin synchronous, so the caller gets a finished
                // result.
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
    }
}
