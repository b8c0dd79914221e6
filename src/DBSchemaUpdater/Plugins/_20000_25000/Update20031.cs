using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;




namespace DBSchemaUpdater.Plugins._20000_25000
{
    /// <summary>
    /// Create Stored Procedures related to RemotePDs Entity
    /// </summary>   
    public class Update20031 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        ///     Unique identifier of this scriptUpdater.
        /// </summary>
        public override Guid ID
        {
            get { return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        /// <summary>
        /// Description of this script updater.
        /// </summary>
        public override string Description
        {
            // This text is the description reported about the update.
            get { return @"Create the stored procedure [remotePDs].[GetRemotePDsRangeByType"; }
        }

        /// <summary>
        ///   Schema version of target database that increases with this update.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 20031; }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        ///     Returns the release date of the current setup.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                return _ReleaseDateTime == default(DateTime)
                        ? _ReleaseDateTime = new DateTime(2016, 9, 27)
                        : _ReleaseDateTime;
            }
        }


        /// <summary>
        ///     Creates a clone of this instance.
        /// </summary>        
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Apply database update.
        /// </summary>
        /// <param name="connection">An open SqlConnection in which is executed the update</param>
        /// <returns>true if success, false if failed.</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }                
                
                // The range is 1-based and inclusive. Example: RangeFrom 11 and RangeTo 20 skip 10
                // rows and fetch 10. A RangeFrom of 0 gives a negative OFFSET, which SQL Server
                // rejects. @Total counts every matching row that is not deleted, independent of
                // the page. When list 19 has no version row, one is inserted with version 1, so
                // the first call on a new installation writes data.
                string commandText = @"CREATE PROCEDURE [remotePDs].[GetRemotePDsRangeByType] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
    @RemotePDType int = 0,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) AND (RemotePDType = @RemotePDType) 
        ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.RemotePDs 
WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0) AND (RemotePDType = @RemotePDType));
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 19);
   IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 19, 1)
      END
END;";

                Task<bool> boolResult = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocks on the result so the update has completed before this method returns.
                boolResult.Wait();
                return boolResult.Result;
            }
            catch
            {
                // Any exception is reported as false.
                return false;
            }    
        }
    }
}
