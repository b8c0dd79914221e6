/*
 * Redefines electronicKeys.SetElectronicKeyField so that field number 4 writes the CatalogNr
 * column of ElectronicKeys. The procedure updates one chosen column of one key row, increments
 * RecordVersion and returns the new version through an OUTPUT parameter. ApplyUpdate checks the
 * connection, runs the ALTER PROCEDURE text, waits for it and returns its result, turning
 * exceptions into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27017 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Properties

        #region ID 

        private Guid _Guid;
        /// <summary>
        /// Optional update plugin ID. In order to identify plugin in system.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Derived from this type's full name and cached in _Guid.
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        #endregion

        #region Description

        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE [electronicKeys].[SetElectronicKeyField] ";
            }
        }
        #endregion

        #region SchemaVersion

        public override int SchemaVersion
        {
            get
            {
                return 27017;
            }
        }
        #endregion

        #region ReleaseDateTime
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Release date and time of plugin. 
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 7, 6);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion
        #endregion

        #region Method

        #region Clone
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy, cached fields included.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion

        #region ApplyUpdate

       
        /// <summary>
        /// Execute the update script
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Each column is set to @FieldValue only when @IDField matches its number (1 Name,
                // 2 Notes, 3 ForCLIQConnect, 4 CatalogNr) and is otherwise set to itself, so one
                // statement serves every field. Numbers 1, 2 and 4 match those read by
                // Update27015's getter. RecordVersion rises by one on a matched row even when
                // @IDField matches no column. Example: a row at version 7 updated with @IDField =
                // 4 and 'AB-1' gets CatalogNr 'AB-1' and version 8, and @NewRecordVersion returns
                // 8. When no row matches, @TempTable stays empty and the SELECT leaves
                // @NewRecordVersion as it was passed in.
                string sql = @"ALTER PROCEDURE [electronicKeys].[SetElectronicKeyField] 
	@IDInstallation int,
    @IDSystem int,
    @IDElectronicKey int,
    @IDField int,
    @FieldValue nvarchar(MAX),
	@NewRecordVersion int OUTPUT
AS
BEGIN
	SET NOCOUNT OFF;

	DECLARE @TempTable TABLE (RecordVersion int)	

	UPDATE dbo.ElectronicKeys SET 
			Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),
            Notes = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Notes END),
            ForCLIQConnect = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE ForCLIQConnect END),
            CatalogNr = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE CatalogNr END),
            RecordVersion = RecordVersion + 1 
		OUTPUT INSERTED.RecordVersion INTO @TempTable
		WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDElectronicKey)

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
	
END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                // Returns true or false as DatabaseUtils reports it; a thrown exception becomes
                // false in the catch.
                return task.Result;
            }
            catch
            {
                return false;
            }

        }
        #endregion
        #endregion 
    }
}
