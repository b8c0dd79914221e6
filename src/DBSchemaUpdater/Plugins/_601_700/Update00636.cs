/*
 * Removes four ASIC2 electronic-product columns from the Configuration table, as schema version
 * 636. ApplyUpdate checks that the connection is ready, sends a single ALTER TABLE ... DROP COLUMN
 * statement, blocks until it finishes and returns the command's result. Any exception becomes
 * false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.IO;
using System.Linq;


namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00636 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Delete ASIC2_xx_ElectronicProductFields from the Configuration table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 636;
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
       
                // All four columns are dropped in one statement, so if any of them is missing, or
                // SQL Server refuses to drop one because a constraint or index still depends on
                // it, the whole statement fails and no column is removed. Once it succeeds, the
                // data in those columns is gone.
                string strQuery = string.Format("ALTER TABLE {0} DROP COLUMN ASIC2_AAKeyElectronicProductID, ASIC2_CKeyElectronicProductID, ASIC2_KeyElectronicProductID, ASIC2_CylinderElectronicProductID;", DatabaseUtils.GetDBTableName("Configuration"));

                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // A failed drop arrives here as an AggregateException from Wait and is reported as
                // false.
                return false;
            }

        }

        #endregion
    }
}
