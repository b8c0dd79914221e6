/*
 * Adds a non-null bit column to the ElectronicProducts table, with a default of 0 so rows that
 * already exist receive 0. The update is identified by a Guid built from its type name and cached
 * on first read. ApplyUpdate runs one ALTER TABLE statement synchronously and turns any failure
 * into a false result.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25004 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached update identifier; default(Guid) marks it as not yet computed, so the ID getter
        /// fills it on first access.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        
        #region Actualización BD / versión


        
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // The input is the full type name, so renaming or moving the class changes
                    // what is passed here.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add UseShortTimeSequenceLock column to ElectronicProducts";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 25004;
            }
        }


        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 2, 28);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion
        #region IDatabaseBasePlugin Members
  

        
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready yields false without touching the schema.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // NOT NULL needs the default here: SQL Server fills existing rows with 0. A second
                // run fails because the column already exists, which ends in false.
                string sql = "ALTER TABLE ElectronicProducts Add Features_UseShortTimeSequenceLock bit not null default 0;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Wait blocks until the command finishes; an exception from the task is rethrown
                // here, wrapped in an AggregateException, and caught below.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }



        bool IDatabaseUpdatePlugin.Applied 
        { 
            get { return base.Applied; } 
            set { base.Applied = value; } 
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime 
        { 
            get { return base.AppliedDateTime; } 
            set { base.AppliedDateTime = value; } 
        }
    }
}
