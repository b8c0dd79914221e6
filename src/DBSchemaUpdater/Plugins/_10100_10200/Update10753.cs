/*
 * Replaces cKeys.GetCKeysRangeBySystem so that it returns @ListRecordVersion as an output
 * parameter alongside a page of CKeys rows and their total. ApplyUpdate sends the ALTER PROCEDURE
 * text through DatabaseUtils.ExecuteNonQuery, blocks on the task and returns its success flag. The
 * procedure has to exist already for ALTER to succeed.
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
    public class Update10753 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return @"ALTER PROCEDURE [cKeys].[GetCKeysRangeBySystem]  ListRecordVersion ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10753;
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

                // Both the page and @Total leave out rows with Deleted set, so the count matches
                // what paging can reach. Rows are ordered by IDInstallation, IDSystem, CKeyType,
                // ID; RangeFrom 1 with RangeTo 50 returns the first 50 of them. The version row is
                // keyed by installation, system and IDList 11, and when none exists it is inserted
                // with version 1 and 1 is returned.
                string script = @"  ALTER PROCEDURE [cKeys].[GetCKeysRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, CKeyType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 11);
   IF @ListRecordVersion IS NULL 
   BEGIN
      SET @ListRecordVersion = 1
      INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 11, 1)
   END
END ;";

                Task<bool> res = DatabaseUtils.ExecuteNonQuery(connection, script);
                res.Wait();
                return res.Result;
            }
            catch (Exception e)
            {
                // Exceptions are swallowed and reported as false, including those that Wait wraps
                // in an AggregateException.
                return false;
            }
        }
    }
}
