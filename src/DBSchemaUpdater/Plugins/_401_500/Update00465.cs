/*
 * Adds a non-null bigint column, CLIQGoSerialNumberRangeFrom, to the Configuration table, at
 * schema version 465. It resolves the table name through DatabaseUtils.GetDBTableName. ApplyUpdate
 * sends a single ALTER TABLE statement, waits for it and returns its success flag. Any exception
 * is reported as false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00465 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// The ID is taken from the type name on first read and cached in _Guid.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Add field CLIQGoSerialNumberRangeFrom to dbo.Configuration table "; } }
        public override int SchemaVersion { get { return 465; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,7); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No column is added unless the connection is ready. Otherwise the result is
                // false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // NOT NULL with DEFAULT 1 lets the column be added to a table that already has
                // rows, and each existing row gets 1. Running this twice fails because the column
                // would already exist.
                string commandText = string.Format(@"ALTER TABLE {0} ADD CLIQGoSerialNumberRangeFrom BIGINT NOT NULL DEFAULT 1;",DatabaseUtils.GetDBTableName("Configuration"));
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // The wait makes the ALTER finish before the result is read.
                task.Wait();

                return task.Result;
             
            }
            catch
            {
                // Failures of any kind end the step with false.
                return false;
            }
        }
        #endregion
    }
}
