/*
 * Creates the electronicProducts.SelectProductNumbersElectronicProductType stored procedure, which
 * returns the Number of every ElectronicProducts row of a given type and installation that is not
 * marked deleted. The properties identify this step as schema version 25058. ApplyUpdate sends the
 * CREATE text over a ready connection and reports success as a bool.
 */
using System;
using System.Windows;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25058: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region member variables

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        /// <summary>
        /// Derived on first read from the class name and cached in _Guid.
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
                return @"CREATE PROCEDURE [electronicProducts].[SelectProductNumbersElectronicProductType]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 25058;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 14);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Shallow copy: the cached ID and release time go with it.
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
                // Running this batch only defines the procedure; the SELECT runs when the
                // procedure is later executed. Both parameters default to 0, so a call that omits
                // them matches type 0 in installation 0. CREATE fails if the procedure already
                // exists, and the catch turns that into false.
                const string QUERY = @"CREATE PROCEDURE [electronicProducts].[SelectProductNumbersElectronicProductType]
@IDInstallation int = 0,
@ElectronicProductType tinyInt = 0
AS
BEGIN
	SET NOCOUNT OFF;

	SELECT Number FROM ElectronicProducts WHERE (ElectronicProductType = @ElectronicProductType) AND (Deleted = 0) And (IDInstallation = @IDInstallation)
	
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, QUERY);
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
