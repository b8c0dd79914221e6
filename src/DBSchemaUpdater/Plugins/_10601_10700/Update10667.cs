/*
 * Redefines the systems.GetSystemsRangeByInstallation stored procedure to add a list version
 * output next to one page of Systems rows and their count. ApplyUpdate validates the connection,
 * executes the ALTER text as a single command, waits for it and returns the outcome as a bool.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10667 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get { return "ALTER PROCEDURE [firmwares].[GetSystemsRangeByInstallation]   add ListRecordVersion "; }
        }
        public override int SchemaVersion
        {
            get { return 10667; }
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
                // @IDInstallation = 0 pages and counts every system; any other value, the -1
                // default included, restricts both the page and @Total to that installation. No
                // Deleted filter applies. Paging is 1-based and inclusive: RangeFrom 21, RangeTo
                // 40 gives OFFSET 20 FETCH NEXT 20. The version comes from list 8 with system 0
                // and @IDInstallation as passed, so the all-systems case reads the installation-0
                // row; a missing row becomes 0.
                var strQuery = @" ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation] 
   @IDInstallation int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   

   IF (@IDInstallation  = 0)
   BEGIN
      SELECT * FROM Systems ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems);
   END ELSE BEGIN
      SELECT * FROM Systems WHERE IDInstallation = @IDInstallation ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems WHERE IDInstallation = @IDInstallation);
   END
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = 0 AND IDList = 8);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END ;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery
                 );
                task.Wait();
                return task.Result;
            }
            catch
            {
                // A failed ALTER leaves the existing procedure definition unchanged and is
                // reported only as false.
                return false;
            }
        }
    }
}
