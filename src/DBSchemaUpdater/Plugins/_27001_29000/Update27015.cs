/*
 * Redefines the stored procedure electronicKeys.GetElectronicKeyField so it can also read the
 * CatalogNr column of ElectronicKeys. ApplyUpdate verifies the connection and runs the ALTER
 * PROCEDURE text through DatabaseUtils. It waits for the statement to finish and reports success
 * as a bool, turning every exception into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27015 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Same scheme as the other update steps: a namespace constant plus this type's
                    // full name, kept in _Guid after the first call.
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
                return @"ALTER PROCEDURE [electronicKeys].[GetElectronicKeyField]";
            }
        }
        #endregion

        #region SchemaVersion

        public override int SchemaVersion
        {
            get
            {
                return 27015;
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
            // Shallow copy; the cached fields travel with the clone.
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

                // The procedure picks one column by @IDField: 1 Name, 2 Notes, 4 CatalogNr, and
                // any other number, 3 included, yields NULL. RecordVersion is always returned
                // beside it. Example: @IDField = 4 for key 12 of installation 1, system 2 returns
                // that row's CatalogNr and RecordVersion, or no row if the key does not match. SQL
                // Server checks the columns of an existing table when the procedure is compiled,
                // so the CatalogNr column added by Update27014 must already exist.
                string sql = @"ALTER PROCEDURE [electronicKeys].[GetElectronicKeyField] 
	@IDInstallation int,
    @IDSystem int,
    @IDElectronicKey int,
    @IDField int 
AS
BEGIN
	SET NOCOUNT ON;
	SELECT 
		CASE @IDField
			WHEN 1 THEN Name
			WHEN 2 THEN Notes
            WHEN 4 THEN CatalogNr
					ELSE NULL
	END , RecordVersion FROM dbo.ElectronicKeys WHERE 
            (IDInstallation = @IDInstallation) AND 
            (IDSystem = @IDSystem) AND
            (ID = @IDElectronicKey)
END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                // The result is whatever DatabaseUtils reports for the statement; an exception
                // thrown while waiting never reaches the caller.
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
