/*
 * Replaces downloaders.GetDownloadersRange so that it also returns @ListRecordVersion as an output
 * parameter. Unlike the per-installation procedures, it takes no installation or system and pages
 * over all non-deleted Downloaders by ID. ApplyUpdate runs the script through
 * DatabaseUtils.ExecuteNonQuery, waits on the task and returns its result.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using System.Data.SqlClient;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using Utilities;
using TransceiverUtils;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10755 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE [downloaders].[GetDownloadersRange]  ListRecordVersion ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10755;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                    _ReleaseDateTime = new DateTime(2016, 3, 29);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The version row is fixed at IDInstallation 1, IDSystem 0, IDList 5, so every
                // caller reads the same row and the first call creates it at version 1. RangeFrom
                // 1 and RangeTo 25 return the first 25 downloaders by ID, and @Total gives the
                // full non-deleted count for working out further pages.
                string script = @"   ALTER PROCEDURE [downloaders].[GetDownloadersRange]     
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
@ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
    SELECT * FROM Downloaders WHERE Deleted = 0 ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Downloaders WHERE Deleted = 0);   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 5);
   IF @ListRecordVersion IS NULL  
   BEGIN
      SET @ListRecordVersion = 1
      INSERT INTO ListRecordVersion VALUES (1, 0, 5, 1)
   END
END ;";

                Task<bool> res = DatabaseUtils.ExecuteNonQuery(connection, script);
                res.Wait();
                return res.Result;
            }
            catch (Exception e)
            {
                // Any exception, whether from the connection check or from the awaited batch,
                // turns into false.
                return false;
            }
        }
    }
}
