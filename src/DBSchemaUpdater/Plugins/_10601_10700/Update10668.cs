/*
 * Redefines the downloaders.GetDownloadersRange stored procedure so it returns a list version
 * number in addition to a page of non-deleted Downloaders rows and their total. ApplyUpdate checks
 * the connection, runs the ALTER text, blocks on the returned task and returns its bool result.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10668 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get { return "ALTER PROCEDURE [firmwares].[GetDowloadersRange]   add ListRecordVersion "; }
        }
        public override int SchemaVersion
        {
            get { return 10668; }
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

        public override bool ApplyUpdate(object connection
           )
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Deleted rows are excluded from both the page and @Total, so the count matches
                // what paging can reach. RangeFrom 1, RangeTo 100 gives OFFSET 0 FETCH NEXT 100,
                // ordered by ID. The version is global: installation 0, system 0, list 5, with 0
                // when no row exists.
                var strQuery = @" ALTER PROCEDURE [downloaders].[GetDownloadersRange]     
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
@ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
    SELECT * FROM Downloaders WHERE Deleted = 0 ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Downloaders WHERE Deleted = 0);   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 0 AND IDSystem = 0 AND IDList = 5);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END ;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery
                 );
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any failure, including a missing procedure for the ALTER, is reported as false.
                return false;
            }
        }
    }
}
