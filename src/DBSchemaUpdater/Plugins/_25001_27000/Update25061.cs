/*
 * Redefines configuration.CreateConfiguration so that the Configuration row it inserts also sets
 * DefaultLicenseSettings_Mode and DefaultLicenseSettings_Years. The properties identify the step
 * as schema version 25061. ApplyUpdate runs the ALTER text on a ready connection and reports the
 * result as a bool.
 */
using System;
using System.Windows;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25061: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region member variables

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        /// <summary>
        /// Built once from the DNS namespace and the class name, then reused.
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
                return @"ALTER PROCEDURE [configuration].[CreateConfiguration] to add DefaultLicenseSettings_Mode and DefaultLicenseSettings_Years";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 25061;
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
                // @AACompanyCode has no default, so every call must supply it. The other four
                // columns always get fixed literals: zeros for the two bootloader IDs, and 2 and 1
                // for the license defaults. SET NOCOUNT ON suppresses the row-count message, and
                // each call adds one row.
                const string QUERY = @"ALTER PROCEDURE [configuration].[CreateConfiguration] 	
    @AACompanyCode tinyint
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO Configuration (AACompanyCode, CLIQPreparationWallPDBootloaderID, CLIQPreparationMobilePDBootloaderID, DefaultLicenseSettings_Mode, DefaultLicenseSettings_Years) VALUES (@AACompanyCode, 0, 0, 2, 1);
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, QUERY);
                // Waits for completion. A failed command surfaces as an exception, which the catch
                // turns into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
