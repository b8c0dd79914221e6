using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using Optional;


namespace DBSchemaUpdater.Plugins._20000_25000
{
    /// <summary>
    /// Create Stored Procedures related to RemotePDs Entity
    /// </summary>   
    public class Update20032 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Create the stored procedure [remotePDs].[GetRemotePDsSummaryByType]"; }
        }

        /// <summary>
        ///   Schema version of target database that increases with this update.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 20032; }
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
                
                // Only rows with Deleted = 0 are counted: type 1 counts as a wall PD and type 2 as
                // a mobile PD, and other types are not counted. The list version is read for
                // installation 1, system 0 and list 19 whatever parameters are passed, and becomes
                // 0 when that row is missing. Nothing is inserted in that case.
                string commandText =    @"CREATE PROCEDURE [remotePDs].[GetRemotePDsSummaryByType]
@IDInstallation int = 0,
@IDSystem int = 0,
@WallPDs int OUTPUT,
@MobilePDs int OUTPUT,
@ListRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT ON;

    SET @WallPDs = (SELECT COUNT(1) FROM RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (RemotePDType = 1) AND (Deleted = 0))
    SET @MobilePDs = (SELECT COUNT(1) FROM RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (RemotePDType = 2) AND (Deleted = 0))
   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 19);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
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
