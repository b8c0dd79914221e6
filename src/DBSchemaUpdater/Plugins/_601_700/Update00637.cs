/*
 * Adds the column NormalKeyElectronicProductID to the Configuration table, as schema version 637.
 * ApplyUpdate checks that the connection is ready, runs one ALTER TABLE ... ADD statement, waits
 * for it and returns its result. Any exception is reported as false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.IO;


namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00637 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Add NormalKeyElectronicProductFields to the Configuration table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 637;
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

        /// <summary>
        /// Shallow copy; the cached ID and release date carry over to the clone.
        /// </summary>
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
       
                // NOT NULL together with DEFAULT 0 lets the column be added to a table that
                // already has rows: each existing row gets 0, and later inserts that leave the
                // column out also get 0. The statement fails if the column already exists, so a
                // repeated run returns false.
                string strQuery = string.Format("ALTER TABLE {0} ADD NormalKeyElectronicProductID int NOT NULL DEFAULT 0;", DatabaseUtils.GetDBTableName("Configuration"));

                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }

        }

        #endregion
    }
}
