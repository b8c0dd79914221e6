/*
 * Creates the stored procedure electronicProducts.GetElectronicProductsRangeByType as schema
 * update 10687. The procedure returns one page of non-deleted ElectronicProducts rows of a given
 * type, ordered by IDInstallation, type and ID. It also sets two OUTPUT values: the count of all
 * such rows, and the RecordVersion of list 7 for installation 1, system 0. The class members
 * follow the pattern of the other updates here: a cached ID and date, and an ApplyUpdate that
 * returns false on failure.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;
 
namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Create a stored procedure: GetElectronicProductsRangeByType
    /// </summary>
    public class Update10687 : DatabaseUpdatePluginBase , IDatabaseUpdatePlugin
    {
        #region members

        /// <see cref="IDatabaseUpdatePlugin.ID"/>
        private Guid _Guid = default(Guid);

        /// <see cref="IDatabaseUpdatePlugin.ReleaseDateTime"/>
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion // members

        #region interface IDatabaseUpdatePlugin
        /// <see cref="DatabaseUpdatePluginBase.ID"/>
        public override Guid ID
        {
            // The input to GuidUtils.Create is this class's full name, which differs from every
            // other update class's name.
            get
            {
                // the ID must return same ID each time
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.Description"/>
        public override string Description
        {
            get
            {
                return 
@"Create the stored proceudre [electronicProducts].[GetElectronicProductsRangeByType]";
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.SchemaVersion"/>
        public override int SchemaVersion
        {
            get
            {
                return 10687;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.ReleaseDateTime"/>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 03, 03);
                return _ReleaseDateTime;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.Clone"/>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <see cref="DatabaseUpdatePluginBase.ApplyUpdate"/>
        public override bool ApplyUpdate(object connection)
        {
            // Rows are numbered from 1. For example, @RangeFrom 11 and @RangeTo 20 give OFFSET 10
            // ROWS and FETCH NEXT 10, which returns rows 11 through 20. @Total counts every
            // matching row regardless of the page, and a missing ListRecordVersion row gives 0.
            // CREATE PROCEDURE must open its batch, so the query holds only this statement, and a
            // second run against the same database meets an existing procedure.
            try
            {
                // first, check the type of connection
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // set query
                string query =
                    @"CREATE PROCEDURE [electronicProducts].[GetElectronicProductsRangeByType]
@ElectronicProductType tinyInt = 0,
@RangeFrom int = 0,
@RangeTo int = 0,
@Total int OUTPUT,
@ListRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM ElectronicProducts WHERE ElectronicProductType = @ElectronicProductType AND Deleted = 0 
    ORDER BY IDInstallation, ElectronicProductType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM ElectronicProducts WHERE ElectronicProductType = @ElectronicProductType AND Deleted = 0 );
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 7);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END;";
                // execute query

                Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the CREATE finishes; the update counts as applied only if the task
                // result is true.
                t.Wait();
                return t.Result;
            }
            catch
            {
               }
            return false;
        }
        #endregion // interface IDatabaseUpdatePlugin
    }
}
