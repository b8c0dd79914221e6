/*
 * Schema update 11072 creates [electronicKeys].[GetElectronicKeysToProgram], a query procedure
 * that lists the IDs of electronic keys in one installation and system that pass several state
 * filters. ID and release date are cached on first read. ApplyUpdate only defines the procedure,
 * by running one CREATE batch synchronously.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11072 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region IDatabaseUpdatePlugin properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description { get { return @"CREATE PROCEDURE [electronicKeys].[GetElectronicKeysToProgram] "; } }

        public override int SchemaVersion { get { return 11072; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 7, 8);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)MemberwiseClone(); }

        #endregion IDatabaseUpdatePlugin properties

        #region IDatabaseUpdatePlugin methods

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                string sqlCommand = string.Empty;
                #region SQL Reseller

                // A row is returned only when it belongs to the given installation and system, has
                // Deleted = 0 and a ProgrammingInfo_Mode other than 2, and has both
                // CLIQIdentity_Group and CLIQIdentity_ID equal to 0. Both parameters default to
                // -1, so a call that omits them matches only rows stored with -1 in those columns.
                // SET NOCOUNT ON suppresses row-count messages, leaving the single ID result set.
                // Example: a key with mode 1 and identity group 0, ID 0 is listed, but the same
                // key with identity ID 5 is not.
                sqlCommand += @"CREATE PROCEDURE [electronicKeys].[GetElectronicKeysToProgram] 
   @IDInstallation int = -1,
    @IDSystem int = -1   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT ID FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
   And (ProgrammingInfo_Mode <> 2) And (CLIQIdentity_Group = 0) And (CLIQIdentity_ID = 0)
   
END;";

                #endregion SQL Reseller
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion IDatabaseUpdatePlugin methods
    }
}
