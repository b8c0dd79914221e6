/*
 * Rewrites adminTool.SetInstallationByID as an insert-or-update on dbo.Installations, keyed by ID,
 * that now also carries LicenseSettings_Mode and LicenseSettings_Years. The properties identify
 * the step as schema version 25060. ApplyUpdate checks the connection, sends the ALTER text, waits
 * and returns the outcome as a bool.
 */
using System;
using System.Windows;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25060: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region member variables

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        /// <summary>
        /// Cached after the first read. The seed is GetType().ToString(), so the class name feeds
        /// the ID.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }            
        }
        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE [adminTool].[SetInstallationByID]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 25060;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 16);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Shallow copy. The only fields are the two cached value-type fields, and both are copied.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return MemberwiseClone() as IDatabaseUpdatePlugin;
        }


        #endregion

        #region Public Methods



        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // If no row has @ID, the procedure inserts one. Otherwise it overwrites every
                // listed column of that row, so an omitted parameter resets its column to the
                // parameter default instead of leaving it unchanged. For example, calling with
                // only @ID = 5 and @Name on an existing row sets Notes to NULL and sets Active,
                // IsMaster and both license settings to 0. ID = @ID in the UPDATE leaves the key
                // as it was, since the WHERE already matches it.
                const string QUERY = @"ALTER PROCEDURE [adminTool].[SetInstallationByID]
	@ID int = 0,
	@Name nvarchar(100) = null,
	@Notes nvarchar(MAX) = null,
	@InstallationType tinyint = 0,
    @AACompanyCode tinyint = 0,
    @IsMaster bit = 0,
    @IDReseller int = 0,
    @Active bit = 0,
    @LicenseSettings_Mode tinyint = 0,
    @LicenseSettings_Years tinyint = 0
AS
BEGIN
	SET NOCOUNT OFF;
	IF NOT EXISTS (SELECT [ID] FROM dbo.Installations WHERE [ID] = @ID)
		BEGIN			
			INSERT INTO dbo.Installations(ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller, Active, LicenseSettings_Mode, LicenseSettings_Years) 
			VALUES (@ID, @Name, @Notes, @InstallationType, @AACompanyCode, @IsMaster, @IDReseller, @Active, @LicenseSettings_Mode, @LicenseSettings_Years)										
		END
	ELSE
		BEGIN
			UPDATE dbo.Installations SET
			ID = @ID,
			Name = @Name,
			Notes = @Notes,
			InstallationType = @InstallationType,
            AACompanyCode = @AACompanyCode,
            IsMaster = @IsMaster,
            IDReseller = @IDReseller,
            Active = @Active,
            LicenseSettings_Mode = @LicenseSettings_Mode,
            LicenseSettings_Years = @LicenseSettings_Years
			WHERE ID = @ID
		END
END";
                var task = DatabaseUtils.ExecuteNonQuery(connection, QUERY);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any failure, including an exception raised through Wait, is reported only as
                // false.
                return false;
            }
        }
        #endregion
    }
}
