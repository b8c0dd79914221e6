/*
 * Schema update 10963 removes the NextAAKeyHWUID column from the companyCounters table with a
 * single ALTER TABLE statement. The shared plugin base class holds the Applied and AppliedDateTime
 * state, and the explicit interface members at the end forward to it. This class supplies the
 * identity, version, release date and the update action. ApplyUpdate checks the connection, runs
 * the statement and blocks until it finishes, then turns any failure into false.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10963 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;


        /// <summary>
        /// Computed on first read from the DNS namespace value and the full type name, then kept in
        /// _Guid so every later read returns the same value.
        /// </summary>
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
            get {return "Delete the field NExtAAKeyHWUID from systemCounters";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10963;}
        }

        public override DateTime ReleaseDateTime
        {
            get {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 5, 20);
    
                return _ReleaseDateTime;
            }
        }



        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// If the connection is not ready, this returns false before any SQL is sent. If the column
        /// is already gone, the ALTER raises an error, the catch swallows it and the result is
        /// false.
        /// </summary>
        public override bool ApplyUpdate(object connection) 
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                
                string Query = ""+
                                "ALTER TABLE companyCounters DROP Column NextAAKeyHWUID;";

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
