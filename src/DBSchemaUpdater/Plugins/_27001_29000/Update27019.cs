/*
 * Redefines remotePDs.GetRemotePDField so it can also read the CatalogNr column of RemotePDs.
 * ApplyUpdate checks the connection, runs the ALTER PROCEDURE text through DatabaseUtils, waits
 * for it and returns its bool, turning every exception into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27019 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Same derivation as the other steps: a namespace constant and this class's
                    // full name, cached after the first read.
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
                return @"ALTER PROCEDURE [remotePDs].[GetRemotePDField]";
            }
        }
        #endregion

        #region SchemaVersion

        public override int SchemaVersion
        {
            get
            {
                return 27019;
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
            // Shallow copy including the cached fields.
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

                // @IDField selects the column: 1 Name, 2 Notes, 3 Marking, 4 Label, 5 CatalogNr,
                // and anything else gives NULL; the value is returned together with RecordVersion.
                // The numbering differs from the electronic key procedures: CatalogNr is 5 here,
                // since 3 and 4 select Marking and Label. Example: @IDField = 5 for RemotePD 3 of
                // installation 1, system 2 returns its CatalogNr and RecordVersion, @IDField = 9
                // returns NULL and RecordVersion, and a non-matching ID returns no row. The
                // CatalogNr column added by Update27018 must already exist for this ALTER to
                // compile.
                string sql = @"ALTER PROCEDURE [remotePDs].[GetRemotePDField] 
	@IDInstallation int,
    @IDSystem int,
    @IDRemotePD int,
    @IDField int 
AS
BEGIN
	SET NOCOUNT ON;
	SELECT 
		CASE @IDField
			WHEN 1 THEN Name
            WHEN 2 THEN Notes
            WHEN 3 THEN Marking
			WHEN 4 THEN Label
            WHEN 5 THEN CatalogNr
            ELSE NULL
	END
        , RecordVersion FROM dbo.RemotePDs WHERE 
                (IDInstallation = @IDInstallation) AND 
                (IDSystem = @IDSystem) AND
                (ID = @IDRemotePD)
END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                // Blocks until the statement completes; the bool comes straight from
                // DatabaseUtils.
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
