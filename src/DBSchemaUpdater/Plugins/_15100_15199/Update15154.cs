using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.IO;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    /// <summary>
    /// Step that redefines the systems listing procedure. ALTER requires the procedure to already
    /// exist, otherwise the step returns false.
    /// </summary>
    public class Update15154 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Plugin's ID, it´s unique and based on this namespace: http://www.itu.int/ITU-T/asn1/uuid.html
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// The ID is derived from the type name and cached.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); }; return _Guid; } }
        /// <summary>
        /// Description of the plugin. A description about that this plugin is doing!
        /// </summary>
        public override string Description { get { return "ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation] "; } }
        /// <summary>
        /// Every release has a release number. This property indicates the release number of the SCHEMA after applying this plugin! e.g. 14800
        /// </summary>
        public override int SchemaVersion { get { return 15154; } }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// This property represents the date of this release!
        /// </summary>
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2016, 11, 14); }; return _ReleaseDateTime; } }
        /// <summary>
        /// Clone an instance for indepdendet use around!
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(Object connection)
        {
            // Any exception becomes a false result.
            try
            {
                // The procedure is not altered when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                //---->
                String StrCommand = @"ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation] 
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
      SELECT * FROM Systems WHERE Deleted = 0 and RestoreInfo_Status <> 7 ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems WHERE Deleted = 0 and RestoreInfo_Status <> 7);
   END ELSE BEGIN
      SELECT * FROM Systems WHERE IDInstallation = @IDInstallation AND Deleted = 0 and RestoreInfo_Status <> 7 
        ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems WHERE IDInstallation = @IDInstallation AND Deleted = 0 and RestoreInfo_Status <> 7);
   END
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = 0 AND IDList = 8);
   IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 8, 1)
      END
END;";

                // RangeFrom and RangeTo are 1-based and inclusive. For example, 1 and 10 give
                // OFFSET 0 and FETCH 10, and 11 and 20 give OFFSET 10 and FETCH 10. RangeTo less
                // than RangeFrom gives a non-positive FETCH count, which SQL Server rejects.
                // IDInstallation 0 lists all installations, and deleted rows and rows with
                // RestoreInfo_Status 7 are left out. If no ListRecordVersion row exists for list
                // 8, the procedure creates one with version 1, so a listing call can write to the
                // database.
                Task<Boolean> ExecuteTask = DatabaseUtils.ExecuteNonQuery(connection, StrCommand);
                ExecuteTask.Wait();
                return ExecuteTask.Result;
            }
            catch { return false; };
        }

    }
}
