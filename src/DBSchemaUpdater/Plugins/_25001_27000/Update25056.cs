/*
 * Rewrites systems.SetSystemField so that field numbers 12 and 13 update the new
 * LicenseSettings_Mode and LicenseSettings_Years columns of Systems. The procedure changes a
 * single chosen column of one system row, bumps its RecordVersion and hands the new version back
 * through an OUTPUT parameter. The plugin itself only gates on the connection and runs the ALTER
 * PROCEDURE synchronously, returning its outcome as a bool.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25056 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the derived ID. An empty Guid triggers derivation.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Alter systems.SetSystemField to add LicenseSettings_Mode and LicenseSettings_years";
            }
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get
            {
                return 25056;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 10);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unusable connection makes this return false, and the procedure stays
                // unchanged.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Each column is assigned to itself unless @IDField selects it. For example,
                // @IDField = 12 with @FieldValue '3' sets LicenseSettings_Mode to 3, and
                // RecordVersion goes from 7 to 8, which is returned. For the tinyint columns, the
                // CASE converts @FieldValue to tinyint, so '300' or 'abc' makes the UPDATE fail.
                // An @IDField outside 1–13 still increments RecordVersion. If no row matches the
                // IDs, @TempTable stays empty and @NewRecordVersion is left unassigned.
                string LSQLStatement = @"ALTER PROCEDURE [systems].[SetSystemField] 
	@IDInstallation int,
    @IDSystem int,
    @IDField int,
    @FieldValue nvarchar(MAX),
	@NewRecordVersion int OUTPUT
AS
BEGIN
	SET NOCOUNT OFF;

	DECLARE @TempTable TABLE (RecordVersion int)	

	UPDATE Systems SET 
			Project = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Project END),
			Address1 = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Address1 END),
			Address2 = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Address2 END),
			City = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE City END),
			Country = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Country END),
            State = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE State END),
            ZipCode = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE ZipCode END),
            BrandingCode = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE BrandingCode END),
            MaxNumberOfCLIQGoCylinders = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE MaxNumberOfCLIQGoCylinders END),
			Notes = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE Notes END),
			SystemTimeZone = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE SystemTimeZone END),
            LicenseSettings_Mode = (CASE WHEN @IDField = 12 THEN @FieldValue ELSE LicenseSettings_Mode END),
            LicenseSettings_Years = (CASE WHEN @IDField = 13 THEN @FieldValue ELSE LicenseSettings_Years END),
            RecordVersion = RecordVersion + 1 
		OUTPUT INSERTED.RecordVersion INTO @TempTable
		WHERE IDInstallation = @IDInstallation AND ID = @IDSystem

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
	
END;";

                var result = DatabaseUtils.ExecuteNonQuery(connection, LSQLStatement);
                // Waits until the new procedure text has been accepted or rejected.
                result.Wait();
                return result.Result;
            }
            catch
            {
                // Any failure during the ALTER or the wait is reported as false.
                return false;
            }
        }
    }
}
