/*
 * Redefines the installations.GetInstallationsRange stored procedure so that, besides a page of
 * Installations rows and their total, it returns a list version number through a second output
 * parameter. ApplyUpdate runs the ALTER text on the supplied connection and returns the command's
 * bool result, or false when the connection is not ready or anything throws.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10664 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            get { return "ALTER PROCEDURE [firmwares].[GetInstallationsRange]   add ListRecordVersion "; }
        }
        public override int SchemaVersion
        {
            get { return 10664; }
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
            // Shallow copy; any cached ID and release date carry over.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection
           
            )
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // No filter applies here: every installation row is paged by ID and counted,
                // deleted or not. The version is a single global value, read with installation 0,
                // system 0, list 3; SET from a subquery that finds no row gives NULL, hence the
                // fallback to 0.
                var strQuery = @" ALTER PROCEDURE [installations].[GetInstallationsRange]     
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
    SELECT * FROM Installations ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Installations);   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 0 AND IDSystem = 0 AND IDList = 3);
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
