/*
 * Adds the column AAKeyElectronicProductID to the Configuration table, as schema version 638;
 * Update00639 then fills it from CLIQGo_AAKeyElectronicProductID. ApplyUpdate checks the
 * connection, runs one ALTER TABLE ... ADD statement, waits for it and returns the result. Any
 * exception becomes false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.IO;


namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00638 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Membervariables
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion //Membervariables
        #region Properties

        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add AAKeyElectronicProductID in the Configuration table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 638;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2015, 3, 24);
                }
                return this._ReleaseDateTime;
            }
        }

        #endregion //Properties

        #region GenericOperations

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion //GenericOperations
        #region Constructor
        #endregion Constructor
        #region query
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
       
                // Existing rows get 0 through the default, which keeps the NOT NULL constraint
                // satisfied until Update00639 copies the real values in. Adding a column that
                // already exists fails, and that failure comes back as false.
                string strQuery = string.Format("ALTER TABLE {0} ADD AAKeyElectronicProductID int NOT NULL DEFAULT 0;", DatabaseUtils.GetDBTableName("Configuration"));

                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Covers the duplicate-column case as well as connection and execution errors.
                return false;
            }

        }

        #endregion
    }
}
