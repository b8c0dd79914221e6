/*
 * Replaces one counter column of the CompanyCounters table with another. It drops the old column
 * and then adds the new bigint column, non-null with default 1, giving schema version 461. The
 * table name is resolved through DatabaseUtils.GetDBTableName. ApplyUpdate runs the two ALTER
 * TABLE statements one after the other and waits on each.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00461 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// The ID is computed from the type name the first time it is read.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Rename NextCLIQSerialNumber to NextCLIQGoSerialNumber"; } }
        public override int SchemaVersion { get { return 461; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,7); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
               // An unready connection makes the step return false before either statement runs.
               if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

               // The column is dropped, not renamed, so its stored values are lost. The new column
               // starts at 1 for every existing row.
               string commandText = string.Format("ALTER TABLE {0} DROP COLUMN NextCLIQSerialNumber;",DatabaseUtils.GetDBTableName("CompanyCounters"));
               // Waiting here makes the DROP finish before the ADD is sent. The bool from this
               // task is not read.
               DatabaseUtils.ExecuteNonQuery(connection, commandText).Wait();

               // NOT NULL is accepted on existing rows because DEFAULT 1 fills them.
               commandText = string.Format("ALTER TABLE {0} ADD NextCLIQGoSerialNumber bigint NOT NULL DEFAULT 1;",DatabaseUtils.GetDBTableName("CompanyCounters"));
               DatabaseUtils.ExecuteNonQuery(connection, commandText).Wait();
             
               // True is returned as soon as both waits complete without throwing. Because the
               // statements run separately, a failure in the ADD leaves the DROP already applied.
               return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
