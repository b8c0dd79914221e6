/*
 * Schema update 10972 adds a non-null integer column, NextAAKeyHWUID, to installationCounters
 * through one ALTER TABLE statement. ApplyUpdate runs the statement synchronously on the supplied
 * connection and returns the bool from ExecuteNonQuery, or false on any exception.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10972 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;


        public override Guid ID 
        {
            get {
                if (_Guid == default(Guid))
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
    
                return _Guid;
            }
        }

        public override string Description
        {
            get {return "Add the field NextAAKeyHWUID to installationCounters";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10972;}
        }

        public override DateTime ReleaseDateTime
        {
            get {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 5, 20);
    
                return _ReleaseDateTime;
            }
        }



        /// <summary>
        /// The copy is shallow, so cached values and base-class state are duplicated as they are
        /// when this is called.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection) 
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                
                // NOT NULL together with DEFAULT(1) lets the column be added to a table that
                // already has rows: SQL Server fills each existing row with 1, and later inserts
                // that omit the column also get 1. A second run fails because the column already
                // exists, which ApplyUpdate reports as false.
                string Query = ""+
                                "ALTER TABLE installationCounters Add NextAAKeyHWUID Int not null default(1);";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                task.Wait();

                return task.Result;

            }
            catch { return false; }
        }

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
