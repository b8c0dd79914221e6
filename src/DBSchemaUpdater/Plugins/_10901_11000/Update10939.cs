using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Schema update 10939: redefines the procedure that lists the users of an installation,
    /// leaving out deleted users and ordering by user ID.
    /// </summary>
    public class Update10939: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        /// <summary>
        /// Plugin unique Guid
        /// </summary>
        public override Guid ID
        {
            get
            {
                // An all-zero Guid means the ID is not yet computed; it is derived from the type
                // name, so it stays the same from run to run.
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
            get { return "ALTER PROCEDURE [users].[GetAllUsersByInstallation]"; }
        }

        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Database schema version of new database after running this updater plugin
        /// NOTES:
        /// SchemaVersion for each plugin must be unique and unrepeated and also unrelated with Database current version
        /// </summary>
        public override int SchemaVersion
        {
            // Unique plugin version; the database reports it once this update has been applied.
            get { return 10939;}
        }

        /// <summary>
        /// Release date of CloneSystem program having this plugin
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the cached release date as unset.
                if (_ReleaseDateTime.Equals(new DateTime()))
                {
                    _ReleaseDateTime = new DateTime(2016, 5, 11);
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
               // Reports failure without touching the database when the connection cannot take a
               // command.
               if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                   return false;
                string commandText =
                    @"ALTER PROCEDURE [users].[GetAllUsersByInstallation]
   @IDInstallation int = 0
AS
BEGIN   
   SET NOCOUNT ON;
   SELECT * FROM dbo.Users WHERE IDInstallation = @IDInstallation and Deleted = 0 ORDER BY dbo.Users.ID;
END ;";

                // Blocks until the ALTER PROCEDURE completes; its result is the return value.
                Task<bool> excuteTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                excuteTask.Wait();
                return excuteTask.Result;
            }
            catch
            {
                // Any exception, including one raised by the wait, is reported as failure.
                return false;
            }
        }
    }
}
