/*
 * Alters cylinders.GetCylinderField so that field number 9 reads the CatalogNr column. This class
 * is the plugin for schema version 27011. ApplyUpdate checks the connection, runs the ALTER
 * PROCEDURE batch synchronously and turns any failure into false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27011 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Properties        
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description => "ALTER PROCEDURE [cylinders].[GetCylinderField] ";

        public override int SchemaVersion => 27011;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 7, 5);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// These explicit interface members forward to the base class. Reading or setting Applied
        /// through the interface therefore touches the same state as the base property.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // For each matching cylinder, the procedure returns two columns: the value picked
                // by @IDField and RecordVersion. For example, @IDField = 9 yields CatalogNr, and
                // any number outside 1 to 9 yields NULL. SET NOCOUNT ON suppresses the row-count
                // message. The body names CatalogNr, so the column added by the 27010 update must
                // exist when this runs.
                string sql = "ALTER PROCEDURE [cylinders].[GetCylinderField] \r\n\t@IDInstallation int,\r\n    @IDSystem int,\r\n    @IDCylinder int,\r\n    @IDField int \r\nAS\r\nBEGIN\r\n\tSET NOCOUNT ON;\r\n\tSELECT \r\n\t\tCASE @IDField\r\n\t\t\tWHEN 1 THEN Name\r\n\t\t\tWHEN 2 THEN Color\r\n\t\t\tWHEN 3 THEN LockType\r\n\t\t\tWHEN 4 THEN Location\r\n\t\t\tWHEN 5 THEN Model\r\n\t\t\tWHEN 6 THEN LengthA\r\n            WHEN 7 THEN LengthB\r\n\t\t\tWHEN 8 THEN Notes\r\n            WHEN 9 THEN CatalogNr\r\n\t\t\t\t\tELSE NULL\r\n\tEND , RecordVersion FROM dbo.Cylinders WHERE \r\n            (IDInstallation = @IDInstallation) AND \r\n            (IDSystem = @IDSystem) AND\r\n            (ID = @IDCylinder)\r\nEND;";

                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                result.Wait();
                return result.Result;
            }
            catch
            {
                // Any exception, including a failed ALTER, is reported as false rather than
                // rethrown.
                return false;
            }
        }
    }
}
