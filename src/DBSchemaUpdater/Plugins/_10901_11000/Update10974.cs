/*
 * Schema update 10974 drops the companyCounters procedure GetNExtAAKeyHWUID. ApplyUpdate checks
 * the connection, runs the DROP, and waits for the command. It returns the bool from
 * ExecuteNonQuery, or false on any exception.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10974 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get {return "Delete the stored procedure [companyCounters].[GetNExtAAKeyHWUID]";}
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10974;}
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
        /// Shallow copy; the clone shares nothing mutable here beyond what the base class holds.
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
                                
                // A plain DROP with no existence check. If the procedure is missing, SQL Server
                // raises an error, the catch swallows it and ApplyUpdate returns false.
                string Query = ""+
                                "DROP PROCEDURE [companyCounters].[GetNExtAAKeyHWUID];";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                // Waiting here makes the update synchronous, and it wraps any command failure in
                // an exception that the catch handles.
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
