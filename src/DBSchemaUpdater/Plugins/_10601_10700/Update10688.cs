/*
 * Creates electronicProducts.GetElectronicProductsSummaryByType as schema update 10688. The
 * procedure takes no inputs and returns no rows. It fills five OUTPUT parameters, each with the
 * number of non-deleted ElectronicProducts rows having one ElectronicProductType value. It also
 * sets @ListRecordVersion from list 7 of installation 1, system 0, the same list the range
 * procedure of update 10687 reads. ApplyUpdate checks the connection, runs the CREATE and blocks
 * for its result.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;
 
namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Create the stored procedures GetElectronicProductsSummaryByType
    /// </summary>
    public class Update10688 : DatabaseUpdatePluginBase , IDatabaseUpdatePlugin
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
@"Create the stored proceudre [electronicProducts].[GetElectronicProductsSummaryByType]";
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.SchemaVersion"/>
        public override int SchemaVersion
        {
            get
            {
                return 10688;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.ReleaseDateTime"/>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 03, 04);
                return _ReleaseDateTime;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.Clone"/>
        public IDatabaseUpdatePlugin Clone()
        {
            // The copy keeps whatever ID and release date the original had already cached.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <see cref="DatabaseUpdatePluginBase.ApplyUpdate"/>
        public override bool ApplyUpdate(object connection)
        {
            // The type values are taken in the order 1, 3, 7, 6, 4, each into its own parameter,
            // so another type needs both a new OUTPUT parameter and a new SET line. Each COUNT
            // returns 0, not NULL, when no row matches. The scalar subquery for @ListRecordVersion
            // yields NULL when no row exists, and the IF turns that into 0.
            try
            {
                // first, check the type of connection
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // set query
                string query =
                    @"CREATE PROCEDURE [electronicProducts].[GetElectronicProductsSummaryByType]
@ASIC2_AAKeys int OUTPUT,
@ASIC2_CKeys int OUTPUT,
@ASIC2_NormalKeys int OUTPUT,
@ASIC2_DynamicKeys int OUTPUT,
@ASIC2_NormalLocks int OUTPUT,
@ListRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT ON;

   SET @ASIC2_AAKeys = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 1) AND (Deleted = 0))
   SET @ASIC2_CKeys = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 3) AND (Deleted = 0))
   SET @ASIC2_NormalKeys = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 7) AND (Deleted = 0))
   SET @ASIC2_DynamicKeys = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 6) AND (Deleted = 0))
   SET @ASIC2_NormalLocks = (SELECT COUNT(1) FROM ElectronicProducts WHERE (ElectronicProductType = 4) AND (Deleted = 0))
   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 7);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END;";
                // execute query

                Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return t.Result;
            }
            catch
            {
               }
            // Reached when the try threw, including a faulted task rethrown by Wait.
            return false;
        }
        #endregion // interface IDatabaseUpdatePlugin

    }
}
