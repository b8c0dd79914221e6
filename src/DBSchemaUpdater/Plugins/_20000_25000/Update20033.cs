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
    public class Update20033 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Create the stored procedure [remotePDs].[GetRemoePDByID]"; }
        }

        /// <summary>
        ///   Schema version of target database that increases with this update.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 20033; }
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
                
                // All three keys must match; unknown IDs return an empty result set rather than an
                // error. Deleted rows are not filtered out here, unlike the range and summary
                // procedures.
                string commandText = @"CREATE PROCEDURE [remotePDs].[GetRemotePDByID] 
   @IDInstallation int = 0,
    @IDSystem int = 0,
    @IDRemotePD int = 0   
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.RemotePDs WHERE (dbo.RemotePDs.IDInstallation = @IDInstallation) AND (dbo.RemotePDs.IDSystem = @IDSystem) AND (dbo.RemotePDs.ID = @IDRemotePD);
END;";

                Task<bool> boolResult = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocks on the result so the procedure exists, or creation failed, before this
                // method returns.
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
