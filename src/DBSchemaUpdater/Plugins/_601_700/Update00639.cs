/*
 * Copies each Configuration row's CLIQGo_AAKeyElectronicProductID value into
 * AAKeyElectronicProductID, as schema version 639. ApplyUpdate checks the connection, runs one
 * UPDATE, blocks until it finishes and returns its result. Any exception is reported as false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.IO;


namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00639 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Move the content of the field CLIQGo_AAKeyElectronicProductID to the new one in the Configuration table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 639;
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
       
                // The UPDATE has no WHERE clause, so it overwrites every row of Configuration.
                // Both AAKeyElectronicProductID, which Update00638 adds, and
                // CLIQGo_AAKeyElectronicProductID must exist; if either is missing, the statement
                // fails and the plugin returns false. Running it again while the source column is
                // unchanged copies the same values and leaves the same end state.
                string strQuery = string.Format("UPDATE {0} SET AAKeyElectronicProductID = CLIQGo_AAKeyElectronicProductID;", DatabaseUtils.GetDBTableName("Configuration"));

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
