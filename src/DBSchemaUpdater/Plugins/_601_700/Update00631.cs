/*
 * Drops the index ElectronicProductsBinaryData_IND_ID from the table that
 * DatabaseUtils.GetDBTableName names for ElectronicProductsBinaryData, as schema version 631.
 * ApplyUpdate checks that the connection is ready, sends one DROP INDEX statement, waits for it
 * and returns the command's result. Any exception becomes false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.IO;


namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00631 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Drop ElectronicProductsBinaryData_IND_ID index";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 631;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2015, 3, 20);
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
       
                // DROP INDEX fails when the index does not exist, so running this plugin a second
                // time reports false instead of succeeding.
                string strQuery = string.Format("DROP INDEX [ElectronicProductsBinaryData_IND_ID] ON {0};", DatabaseUtils.GetDBTableName("ElectronicProductsBinaryData"));

                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // A missing table or index surfaces as an exception from task.Wait and comes back
                // here as false, with no error detail.
                return false;
            }

        }

        #endregion
    }
}
