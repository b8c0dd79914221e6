/*
 * Redefines remotePDs.SetRemotePDField so field number 5 writes the CatalogNr column of RemotePDs.
 * The procedure changes one chosen column of one row, increments RecordVersion and returns the new
 * version in an OUTPUT parameter. ApplyUpdate checks the connection, runs the ALTER PROCEDURE
 * text, waits for it and returns its bool, turning exceptions into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27021 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Full type name plus a namespace constant, cached after the first read.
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
                return @"ALTER PROCEDURE [remotePDs].[SetRemotePDField] ";
            }
        }
        #endregion

        #region SchemaVersion

        public override int SchemaVersion
        {
            get
            {
                return 27021;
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
                    _ReleaseDateTime = new DateTime(2017, 7, 7);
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

                // Each column takes @FieldValue only when @IDField equals its number (1 Name, 2
                // Notes, 3 Marking, 4 Label, 5 CatalogNr) and is set to itself otherwise; the
                // numbers match those read by Update27019's getter. RecordVersion is incremented
                // on a matched row even for an unknown @IDField. Example: a RemotePD at version 2
                // given @IDField = 5 and 'C-77' ends with CatalogNr 'C-77' and version 3, and
                // @NewRecordVersion = 3. If no row matches, @TempTable is empty and
                // @NewRecordVersion keeps the value passed in.
                string sql = @"ALTER PROCEDURE [remotePDs].[SetRemotePDField] 
	@IDInstallation int,
    @IDSystem int,
    @IDRemotePD int,
    @IDField int,
    @FieldValue nvarchar(MAX),
	@NewRecordVersion int OUTPUT
AS
BEGIN
	SET NOCOUNT OFF;

	DECLARE @TempTable TABLE (RecordVersion int)	

	UPDATE dbo.RemotePDs SET 
			Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),
            Notes = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Notes END),
			Marking = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Marking END),
            Label = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Label END),
            CatalogNr = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE CatalogNr END),
            RecordVersion = RecordVersion + 1 
		OUTPUT INSERTED.RecordVersion INTO @TempTable
		WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDRemotePD)

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
	
END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                // The bool comes from DatabaseUtils after the wait; any exception goes to the
                // catch and becomes false.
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
