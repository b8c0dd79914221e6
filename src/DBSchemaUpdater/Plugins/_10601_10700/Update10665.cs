/*
 * Redefines the cylinders.GetCylindersRangeBySystem stored procedure so it also reports a list
 * version number for the cylinders of one installation and system. ApplyUpdate sends the ALTER
 * text over the connection, waits synchronously and turns a not-ready connection or any exception
 * into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10665 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get { return "ALTER PROCEDURE [firmwares].[GetCylindersRangeBySystem]   add ListRecordVersion "; }
        }
        public override int SchemaVersion
        {
            get { return 10665; }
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
                // Only non-deleted cylinders matching both @IDInstallation and @IDSystem are paged
                // and counted; with the -1 defaults nothing matches unless rows carry those
                // values. Example: RangeFrom 1, RangeTo 50 yields OFFSET 0 FETCH NEXT 50. The
                // version row is keyed by the same installation and system under list 10, so each
                // system has its own version, 0 when absent.
                var strQuery = @" ALTER PROCEDURE [cylinders].[GetCylindersRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 10);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END ;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery
                 );
                // Result is read only after Wait, so a failed command surfaces as an exception
                // that the catch handles.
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
