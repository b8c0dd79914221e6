/*
 * Adds the AccessesOffset integer column to the cylinders table as schema step 607. The metadata
 * members identify the step to the plugin runner. ApplyUpdate issues one ALTER TABLE on a ready
 * connection, waits for it, and returns false for an unready connection or for any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00607 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for the ID, filled by the ID getter the first time it runs.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID comes from the full type name and is reused after the first read.
                if(_Guid == default(Guid))
                {
                    //A prebuilded GUID is used to prevent that if a update is, because some reason, released two timer the end user system 
                    //recieve two ID id DBs.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Add AccessesOffset to the Cylinders table"; }
        }

        public override int SchemaVersion
        {
            get { return 607; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 27);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Copies all fields into a new instance, including the cached ID.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // NOT NULL together with DEFAULT 0 lets SQL Server add the column to a table that
                // already has rows, filling each existing row with 0. If the column already
                // exists, the statement fails and the method returns false.
                string commandSql = string.Format("ALTER TABLE {0} Add AccessesOffset int NOT NULL Default 0;", DatabaseUtils.GetDBTableName("Cylinders"));
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandSql);
                // Waits synchronously. An exception from the task is turned into false by the
                // catch.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Explicit interface members that read and write the base class's applied state.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
