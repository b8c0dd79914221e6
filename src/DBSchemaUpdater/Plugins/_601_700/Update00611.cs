/*
 * Creates the KeyAccesses table as schema step 611, using the same pattern as the other steps: a
 * lazily cached ID and release date, a fixed description and version, and an ApplyUpdate that runs
 * one SQL command synchronously and returns false on any failure.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00611 : DatabaseUpdatePluginBase,
        IDatabaseUpdatePlugin
    {
        #region Attributes
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region Public Properties
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,
                            this.GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "Add KeyAccesses Table to the Database";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 611;
            }

        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime =
                        new DateTime(2015, 03, 03);
                }
                return _ReleaseDateTime;
            }

        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)
                this.MemberwiseClone();
        }
        #endregion
        #region Public Methods
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The table name has no schema prefix and does not go through GetDBTableName, so
                // the table is created in the connection user's default schema. Every column
                // except Accesses is NOT NULL with default 0, and no key or index is declared.
                // CREATE TABLE fails if the table already exists, which ends in false.
                string sql =
                    string.Format(@"CREATE TABLE KeyAccesses 
(
    IDInstallation int NOT NULL DEFAULT 0,
    IDSystem int NOT NULL DEFAULT 0,
    KeyType Tinyint NOT NULL DEFAULT 0,
    IDKey int NOT NULL DEFAULT 0,
    Block int NOT NULL DEFAULT 0,
    Accesses VarBinary(MAX)
);");
                Task<bool> executeTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks until the command ends; a faulted task throws here and is caught below.
                executeTask.Wait();
                return executeTask.Result;
            }
            catch
            {
                return false;
            }
        }


        #endregion

    }
}
