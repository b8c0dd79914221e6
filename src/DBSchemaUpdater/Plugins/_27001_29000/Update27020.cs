/*
 * Redefines remotePDs.RestoreRemotePDFromBackup so a restored RemotePDs row also gets its
 * CatalogNr. The procedure takes one parameter per stored column, each with a default, and inserts
 * them as one new row with the caller's ID. ApplyUpdate checks the connection, runs the ALTER
 * PROCEDURE text through DatabaseUtils, waits synchronously and returns its bool, mapping
 * exceptions to false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27020 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Based on the full type name and cached in _Guid.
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
                return @"ALTER PROCEDURE [remotePDs].[RestoreRemotePDFromBackup]";
            }
        }
        #endregion

        #region SchemaVersion

        public override int SchemaVersion
        {
            get
            {
                return 27020;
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
            // Shallow copy; the cached ID and release date come along.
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
                // No SQL is sent when the connection is not ready; the step reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every parameter has a default, so a caller can pass only the ones it has; an
                // omitted @CatalogNr is stored as an empty string. The column list does not follow
                // the parameter order, with IDInstallation and IDSystem before ID and Label near
                // the end. Only the positions in the column list and the VALUES list must match,
                // so edits must keep both lists aligned. Example: passing only @ID = 8,
                // @IDInstallation = 1 and @IDSystem = 2 inserts row 8 with Lockings 16,
                // ProgrammingInfo_Mode 1, RecordVersion 1 and CatalogNr ''.
                string sql = @"ALTER PROCEDURE [remotePDs].[RestoreRemotePDFromBackup]
	@ID int = 0,
    @IDInstallation int = 0,
	@IDSystem int = 0,
	@Name nvarchar(100) ='', 
    @Marking nchar(25) = '', 
    @Label nchar(25) = '', 
	@Notes nvarchar(max) = '',
	@RemotePDType tinyint = 0,    
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,    
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber char(20) ='',
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_MACAddress char(12) ='',
    @ProgrammingInfo_AlternativeFCodesUsed bit = 0,
	@RecordVersion int = 1,
    @CatalogNr varchar(50) = ''

AS    
BEGIN
    SET NOCOUNT OFF;

    INSERT INTO RemotePDs (IDInstallation, IDSystem, ID, Name, Marking, Notes, RemotePDType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned, ProgrammingInfo_MACAddress, ProgrammingInfo_AlternativeFCodesUsed, ProgrammingInfo_SerialNumber, Label, RecordVersion, CatalogNr)
	VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @Notes, @RemotePDType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_IDElectronicProductUsed,
        @IDElectronicProductAssigned, @ProgrammingInfo_MACAddress, @ProgrammingInfo_AlternativeFCodesUsed, @ProgrammingInfo_SerialNumber, @Label, @RecordVersion, @CatalogNr) 
END;
";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                // Returns once the statement has finished, with the result DatabaseUtils reports.
                return task.Result;
            }
            catch
            {
                // A failed ALTER ends up here as false, for example one that references a
                // CatalogNr column that does not exist yet.
                return false;
            }

        }
        #endregion
        #endregion 
    }
}
