/*
 * Replaces the body of the stored procedure aaKeys.GetAAKeysRangeByInstallation with one that also
 * returns @ListRecordVersion as an output parameter. ApplyUpdate runs the ALTER PROCEDURE text
 * through DatabaseUtils.ExecuteNonQuery and waits for it, so the procedure must already exist. The
 * procedure returns one page of AAKeys rows, the total count of matching rows, and a version
 * number read from ListRecordVersion; if that row is absent, it creates it at version 1.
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
    public class Update10752 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return @"ALTER PROCEDURE [aaKeys].[GetAAKeysRangeByInstallation]  ListRecordVersion ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10752;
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

                // @IDInstallation = 0 selects every installation for the company, and any other
                // value filters to that installation. The page bounds are 1-based and inclusive:
                // RangeFrom 11 and RangeTo 20 skip 10 rows and fetch 10, returning rows 11 through
                // 20 in IDInstallation, ID order. The version lookup uses IDSystem 0 and IDList 4.
                // The INSERT lists no columns, so it relies on ListRecordVersion's columns being
                // ordered installation, system, list, version.
                string script = @"   ALTER PROCEDURE [aaKeys].[GetAAKeysRangeByInstallation] 
    @AACompanyCode tinyInt = -1,
   @IDInstallation int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   IF (@IDInstallation = 0)
   BEGIN
      SELECT * FROM AAKeys WHERE (AACompanyCode = @AACompanyCode) ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE AACompanyCode = @AACompanyCode);
   END
   ELSE
   BEGIN
      SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation AND AACompanyCode = @AACompanyCode) 
       ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (AACompanyCode = @AACompanyCode));
   END

   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = 0 AND IDList = 4);
    IF @ListRecordVersion IS NULL 
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 4, 1)
      END
END ;";

                Task<bool> res = DatabaseUtils.ExecuteNonQuery(connection, script);
                res.Wait();
                return res.Result;
            }
            catch (Exception e)
            {
                // Any failure, including a procedure that does not exist, returns false.
                return false;
            }
        }
    }
}
