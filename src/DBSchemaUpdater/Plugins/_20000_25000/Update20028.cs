using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using Optional;


namespace DBSchemaUpdater.Plugins._20000_25000
{
    /// <summary>
    /// Change the Configuration Table to handle 2 bootloaders, for WallPD and MobilePD
    /// </summary>   
    public class Update20028 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Change the Configuration Table to handle 2 bootloaders, for WallPD and MobilePD"; }
        }

        /// <summary>
        ///   Schema version of target database that increases with this update.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 20028; }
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
                        ? _ReleaseDateTime = new DateTime(2016, 9, 23)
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
                
                // Both columns are NOT NULL with a default of 0, so existing Configuration rows
                // get 0 and the ALTER succeeds on a populated table. Updates 20029 and 20030 read
                // and write these columns and must run after this one. Running it a second time
                // fails, because the columns already exist.
                string commandText = @"ALTER TABLE Configuration Add CLIQPreparationWallPDBootloaderID Int not null Default(0), 
                            CLIQPreparationMobilePDBootloaderID Int not null Default(0);";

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
