/*
 * Replaces the stored procedure that reads the preselected electronic-product IDs from
 * Configuration, now including the four BLE columns, together with RecordVersion. The ID and
 * release date are computed lazily and cached. ApplyUpdate checks the connection, runs the ALTER
 * synchronously and reports any failure as false. The ALTER compiles against the BLE columns, so
 * it fails until they exist.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    /// <summary>
    /// Schema step 25009 rewrites GetConfigurationPreselectedElectronicProducts to return the four
    /// BLE columns from 25007.
    /// </summary>
    public class Update25009 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members
        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The Guid is derived from the full type name, so the class name must not
                    // change once the step has run anywhere.
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE [configuration].[GetConfigurationPreselectedElectronicProducts] to add BLE ";
            }
        }

        public override int SchemaVersion
        {
            get { return 25009; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // The date is set only on first read, when the field still holds DateTime's
                    // default.
                    _ReleaseDateTime = new DateTime(2017, 2, 28);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        #region IDatabaseUpdatePlugin Members
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns false when the connection is not ready or the command fails, and swallows every
        /// exception.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready ends the step with false before any SQL is sent.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The BLE columns are added after the existing ones, and RecordVersion stays last.
                // A reader that takes columns by position must follow this order. The procedure
                // returns every Configuration row.
                string command = @"ALTER PROCEDURE [configuration].[GetConfigurationPreselectedElectronicProducts]    
	AS
BEGIN
	SET NOCOUNT ON;

	SELECT   PreselectedCLIQGo_KeyElectronicProductID,
                    PreselectedCLIQGo_CylinderElectronicProductID,
                    PreselectedCKeyElectronicProductID,
                    PreselectedDynamicKeyElectronicProductID,
                    PreselectedCylinderElectronicProductID,
                    PreselectedNormalKeyElectronicProductID,
                    PreselectedAAKeyElectronicProductID,
                    PreselectedWallPDElectronicProductID,
                    PreselectedMobilePDElectronicProductID,
                    PreselectedCLIQGo_KeyBLEElectronicProductID,
                    PreselectedCKeyBLEElectronicProductID,
                    PreselectedDynamicKeyBLEElectronicProductID,
                    PreselectedNormalKeyBLEElectronicProductID,
                    RecordVersion 
    FROM dbo.Configuration 
END;";

                // Executing the ALTER only stores the new definition. SET NOCOUNT ON inside it
                // affects later calls of the procedure and suppresses their row-count messages.
                // The select lists PreselectedAAKeyElectronicProductID seventh, not first as in
                // the setter's parameters, so position-based readers cannot reuse that order.
                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                // This is a blocking wait, and a faulted task throws here as an AggregateException
                // that is caught below.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Swallowing the exception means the caller sees only false, with no reason
                // attached.
                return false;
            }
        }
        #endregion
        #endregion
    }
}
