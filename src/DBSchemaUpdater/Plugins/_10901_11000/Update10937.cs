using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Schema update 10937: creates the procedure that selects the keys of a system that are to be
    /// uploaded.
    /// </summary>
    public class Update10937: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        /// <summary>
        /// Plugin unique Guid
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is derived from the type name on first access.
                if (_Guid.Equals(new Guid()))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,
                        // ReSharper disable once PossibleNullReferenceException
                        this.GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Description of action this plugin does
        /// </summary>
        public override string Description
        {
            get { return "CREATE PROCEDURE [electronicKeys].[SelectCLIQGOElectronicKeysToUploadToDCSByIDSystem]"; }
        }

        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Database schema version of new database after running this updater plugin
        /// NOTES:
        /// SchemaVersion for each plugin must be unique and unrepeated and also unrelated with Database current version
        /// </summary>
        public override int SchemaVersion
        {
            // Unique version reported after the procedure has been created.
            get { return 10937;}
        }

        /// <summary>
        /// Release date of CloneSystem program having this plugin
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) means the release date has not been set.
                if (_ReleaseDateTime.Equals(new DateTime()))
                {
                    _ReleaseDateTime = new DateTime(2016, 5, 12);
                }
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <summary>
        /// Applies database update
        /// </summary>
        /// <param name="connection">Connection instance to execite commands on</param>
        /// <returns>True for success, False for fail</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
               if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                   return false;
                // Both parameters default to -1, so a call without them matches only rows whose
                // IDs are -1. The WHERE clause keeps rows that are not deleted, have type 2 and
                // mode 2, and have a nonzero CLIQ group and ID. CREATE fails if the procedure
                // already exists.
                string commandText =
                    @"CREATE PROCEDURE [electronicKeys].[SelectCLIQGOElectronicKeysToUploadToDCSByIDSystem]
   @IDInstallation int = -1,
    @IDSystem int = -1
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) AND 
             (ElectronicKeyType = 2) AND (ProgrammingInfo_Mode = 2) AND (CLIQIdentity_Group <>0) AND (CLIQIdentity_ID <> 0)
             ORDER BY IDInstallation, IDSystem, ID 
END;";

                Task<bool> excuteTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                excuteTask.Wait();
                // Returns the outcome of the awaited command.
                return excuteTask.Result;
            }
            catch
            {
                // Every exception is reported as false.
                return false;
            }
        }
    }
}
