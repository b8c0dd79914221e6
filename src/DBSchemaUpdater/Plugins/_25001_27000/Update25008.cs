/*
 * Replaces the stored procedure that writes the thirteen preselected electronic-product IDs of
 * Configuration, increments RecordVersion and returns the new version through an output parameter.
 * The ID and release date are computed on first read and cached in the two fields, and Clone
 * copies those cached values. ApplyUpdate first checks the connection, then sends the ALTER text
 * and blocks until it completes, turning every failure into false. Because the UPDATE names the
 * BLE columns, SQL Server rejects the ALTER while those columns are missing.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    /// <summary>
    /// Schema step 25008 rewrites SetConfigurationPreselectedElectronicProducts to also set the
    /// four BLE preselection columns added in 25007.
    /// </summary>
    public class Update25008 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members
        /// <summary>
        /// Stays at the empty Guid until ID is first read, and that empty value is the marker for
        /// not yet computed.
        /// </summary>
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
                    // The Guid comes from the full type name, so renaming or moving this class
                    // yields a different ID for the same step.
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE [configuration].[SetConfigurationPreselectedElectronicProducts] to add BLE ";
            }
        }

        public override int SchemaVersion
        {
            get { return 25008; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The default DateTime is the not-yet-set marker, so the date is built once and
                // then reused.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 2, 28);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        #region IDatabaseUpdatePlugin Members
        /// <summary>
        /// MemberwiseClone copies both cached fields, so a clone reports the same ID and release
        /// date as this instance.
        /// </summary>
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
                // This check runs before anything is sent, so a connection that is not ready
                // returns false without touching the schema.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The UPDATE has no WHERE clause, so it writes every Configuration row. Every
                // parameter defaults to 0, so a caller that omits one overwrites that column with
                // 0 rather than leaving it unchanged. With several rows, TOP 1 without ORDER BY
                // picks an arbitrary row's version. With no rows, @NewRecordVersion stays NULL.
                string command = @"ALTER PROCEDURE [configuration].[SetConfigurationPreselectedElectronicProducts]    
	@PreselectedAAKeyElectronicProductID int = 0,
    @PreselectedCLIQGo_KeyElectronicProductID int = 0,
    @PreselectedCLIQGo_CylinderElectronicProductID int = 0,
    @PreselectedCKeyElectronicProductID int = 0,
    @PreselectedDynamicKeyElectronicProductID int = 0,
    @PreselectedNormalKeyElectronicProductID int = 0,
    @PreselectedCylinderElectronicProductID int = 0,
    @PreselectedWallPDElectronicProductID int = 0,
    @PreselectedMobilePDElectronicProductID int = 0,
    @PreselectedCLIQGo_KeyBLEElectronicProductID int = 0,
    @PreselectedCKeyBLEElectronicProductID int = 0,
    @PreselectedDynamicKeyBLEElectronicProductID int = 0,
    @PreselectedNormalKeyBLEElectronicProductID int = 0,
	@NewRecordVersion int OUTPUT
AS
BEGIN
    SET NOCOUNT OFF;

	DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
		PreselectedAAKeyElectronicProductID = @PreselectedAAKeyElectronicProductID,
		PreselectedCLIQGo_KeyElectronicProductID = @PreselectedCLIQGo_KeyElectronicProductID,
		PreselectedCLIQGo_CylinderElectronicProductID = @PreselectedCLIQGo_CylinderElectronicProductID,
		PreselectedCKeyElectronicProductID = @PreselectedCKeyElectronicProductID,
        PreselectedDynamicKeyElectronicProductID = @PreselectedDynamicKeyElectronicProductID,
        PreselectedNormalKeyElectronicProductID = @PreselectedNormalKeyElectronicProductID,
        PreselectedCylinderElectronicProductID = @PreselectedCylinderElectronicProductID,
        PreselectedWallPDElectronicProductID = @PreselectedWallPDElectronicProductID,
        PreselectedMobilePDElectronicProductID = @PreselectedMobilePDElectronicProductID,
        PreselectedCLIQGo_KeyBLEElectronicProductID = @PreselectedCLIQGo_KeyBLEElectronicProductID,
        PreselectedCKeyBLEElectronicProductID =  @PreselectedCKeyBLEElectronicProductID,
        PreselectedDynamicKeyBLEElectronicProductID = @PreselectedDynamicKeyBLEElectronicProductID,
        PreselectedNormalKeyBLEElectronicProductID = @PreselectedNormalKeyBLEElectronicProductID,
        RecordVersion = RecordVersion + 1
	OUTPUT INSERTED.RecordVersion INTO @TempTable

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;
";

                // Only the procedure definition is replaced here, and the UPDATE inside it runs
                // only when a caller later executes the procedure.
                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                // Wait blocks the caller, and a fault inside the task comes back as an
                // AggregateException, which the catch turns into false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // A missing procedure, a missing column or a lock timeout all end here and look
                // the same to the caller.
                return false;
            }
        }
        #endregion
        #endregion
    }
}
