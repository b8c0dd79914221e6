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
    public class Update20035 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // The description must name the procedure this update creates, because it is what gets
            // reported about the update.
            get { return "Create the sotred procedure [systemCounters].[GetNextIDRemotePD]"; }
        }

        /// <summary>
        ///   Schema version of target database that increases with this update.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 20035; }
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
                        ? _ReleaseDateTime = new DateTime(2016, 9, 28)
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
                
                // The counter is raised first and the value before the increment is returned.
                // Example: NextIDRemotePD 10 returns 10 and leaves 11. With @RemotePDRange 4 a
                // further 3 is added, leaving 14, so IDs 10 to 13 are reserved for the caller. A
                // range of 0 or 1 reserves a single ID. If no counter row matches the installation
                // and system, nothing is updated and @NewRemotePDID comes back NULL.
                string commandText = @"CREATE PROCEDURE [systemCounters].[GetNextIDRemotePD]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @RemotePDRange int = 0,
   @NewRemotePDID int output
AS
BEGIN
   SET NOCOUNT ON;

   -- check if we have to jump a @RemotePDRange number, and reserve the IDs in one statement
   DECLARE @Step int = CASE WHEN @RemotePDRange > 1 THEN @RemotePDRange ELSE 1 END
   SET @NewRemotePDID = NULL
   UPDATE SystemCounters SET @NewRemotePDID = NextIDRemotePD = NextIDRemotePD + @Step WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
   SET @NewRemotePDID = @NewRemotePDID - @Step
END;";

                // Blocks on the result so the plugin stays synchronous for its caller.
                Task<bool> boolResult = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                boolResult.Wait();
                return boolResult.Result;
            }
            catch
            {
                // Failures turn into false, so whatever runs the updates decides whether to
                // continue.
                return false;
            }    
        }
    }
}
