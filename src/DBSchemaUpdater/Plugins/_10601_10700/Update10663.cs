/*
 * Redefines the aaKeys.GetAAKeysRangeByInstallation stored procedure so that it also returns a
 * list version number alongside one page of AAKeys rows for a company code and their total count.
 * ApplyUpdate checks the connection, sends the ALTER text, blocks on the task and returns its
 * result, with false for an unready connection or any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10663 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Cached after the first read; Guid.Empty marks it unset.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "ALTER PROCEDURE [firmwares].[GetAAKeysRangeByInstallation]   add ListRecordVersion "; }
        }
        public override int SchemaVersion
        {
            get { return 10663; }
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
                // An @IDInstallation of 0 selects keys of every installation for the company; any
                // other value, including the default -1, filters to that installation. Both
                // branches page the same way: RangeFrom 1, RangeTo 25 gives OFFSET 0 FETCH NEXT
                // 25, the first 25 rows by IDInstallation, ID. The version lookup uses
                // @IDInstallation as given, so the 0 case reads the row stored under installation
                // 0 for list 4, and a missing row yields 0.
                var strQuery = @" ALTER PROCEDURE [aaKeys].[GetAAKeysRangeByInstallation] 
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
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 

END ;";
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
