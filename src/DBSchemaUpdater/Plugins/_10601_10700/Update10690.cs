/*
 * Creates firmwares.GetfirmwaresSummaryByType as schema update 10690. Like the electronic products
 * summary of update 10688, it returns no rows and only fills OUTPUT parameters. These are three
 * counts of non-deleted Firmwares rows, one each for FirmwareType 1, 2 and 3. The last is the
 * RecordVersion of list 6 for installation 1, system 0, or 0 when that row is missing. ApplyUpdate
 * checks the connection, runs the single CREATE statement and blocks for the outcome.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;
 
namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Create the stored procedures GetfirmwaresSummaryByType 
    /// </summary>
    public class Update10690 : DatabaseUpdatePluginBase , IDatabaseUpdatePlugin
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
@"Create the stored proceudre [firmwares].[GetFirmwaresSummaryByType]";
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.SchemaVersion"/>
        public override int SchemaVersion
        {
            get
            {
                return 10690;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.ReleaseDateTime"/>
        public override DateTime ReleaseDateTime
        {
            // The first read stores the release date; later reads return the cached field.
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
            // Shallow copy; both cached fields are value types, so the copy shares nothing with
            // the original.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <see cref="DatabaseUpdatePluginBase.ApplyUpdate"/>
        public override bool ApplyUpdate(object connection)
        {
            // SET NOCOUNT ON keeps row-count messages from being sent back, so the procedure's
            // only results are its OUTPUT values. For example, with two live rows of type 1 and
            // none of type 3, @ASIC2_SystemKeys comes back as 2 and @ASIC2_Cylinders as 0.
            try
            {
                // first, check the type of connection
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // set query
                string query =
                    @"CREATE PROCEDURE [firmwares].[GetfirmwaresSummaryByType]
@ASIC2_SystemKeys int OUTPUT,
@ASIC2_Keys int OUTPUT,
@ASIC2_Cylinders int OUTPUT,
@ListRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT ON;

   SET @ASIC2_SystemKeys = (SELECT COUNT(1) FROM Firmwares WHERE (FirmwareType = 1) AND (Deleted = 0))
   SET @ASIC2_Keys = (SELECT COUNT(1) FROM Firmwares WHERE (FirmwareType = 2) AND (Deleted = 0))
   SET @ASIC2_Cylinders = (SELECT COUNT(1) FROM Firmwares WHERE (FirmwareType = 3) AND (Deleted = 0))
   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 6);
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
            // Any exception thrown above, including one rethrown by Wait, ends here as false.
            return false;
        }
        #endregion // interface IDatabaseUpdatePlugin

    }
}
