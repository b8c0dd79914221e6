/*
 * Creates the firmwares.GetFirmwaresRangeByType stored procedure, which returns one page of
 * non-deleted firmwares of one type along with their total count and a list version number.
 * ApplyUpdate checks the connection, runs the CREATE text as one command and waits for its bool
 * result.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10662 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "CREATE PROCEDURE [firmwares].[GetFirmwaresRangeByType] "; }
        }
        public override int SchemaVersion
        {
            get { return 10662; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 02, 29);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Rows are numbered from 1 and the range is inclusive: RangeFrom 11, RangeTo 20
                // gives OFFSET 10 ROWS FETCH NEXT 10, which is rows 11 to 20 in IDInstallation,
                // FirmwareType, ID order. @Total counts the same filter without paging. The
                // version is read for installation 1, system 0, list 6; a missing row leaves NULL,
                // which the last line replaces with 0.
                var strQuery = @" CREATE PROCEDURE [firmwares].[GetFirmwaresRangeByType]
@FirmwareType int = 0,
@RangeFrom int = 1,
@RangeTo int = 0,
@Total int OUTPUT,
@ListRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM Firmwares WHERE FirmwareType = @FirmwareType AND Deleted = 0 ORDER BY IDInstallation, FirmwareType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Firmwares WHERE FirmwareType = @FirmwareType AND Deleted = 0 );
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 6);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END ;";
                // CREATE fails if the procedure already exists, and that error ends in the catch
                // as false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery
                 );
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
