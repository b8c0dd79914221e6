/*
 * Replaces the body of electronicProducts.SelectProductNumbersElectronicProductType so that it
 * returns each product number only once. The properties identify the step as schema version 25059.
 * ApplyUpdate sends the ALTER text over a ready connection, waits for it and turns the result or
 * any exception into a bool.
 */
using System;
using System.Windows;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25059: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region member variables

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        /// <summary>
        /// Computed once by GuidUtils.Create from the namespace-qualified class name, then cached.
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
                return @"ALTER PROCEDURE [electronicProducts].[SelectProductNumbersElectronicProductType]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 25059;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 15);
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
                // Distinct(Number) removes duplicates. If two undeleted products of the requested
                // type and installation both have Number 7, the result holds one row with 7
                // instead of two. The parentheses only wrap the column; DISTINCT applies to the
                // whole select list. ALTER needs the procedure that the 25058 step creates to
                // exist first.
                const string QUERY = @"ALTER PROCEDURE [electronicProducts].[SelectProductNumbersElectronicProductType]
@IDInstallation int = 0,
@ElectronicProductType tinyInt = 0
AS
BEGIN
	SET NOCOUNT OFF;

	SELECT Distinct(Number) FROM ElectronicProducts WHERE (ElectronicProductType = @ElectronicProductType) AND (Deleted = 0) And (IDInstallation = @IDInstallation)
	
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, QUERY);
                // Blocks until the command finishes. An exception from the task is caught and
                // returns false.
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
