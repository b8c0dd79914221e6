/*
 * Schema update 11073 creates [cKeys].[GetCKeysToProgram], the CKeys counterpart of the
 * electronic-key query. It returns the IDs of keys in one installation and system that pass the
 * same deletion, mode and identity filters. ApplyUpdate checks the connection, runs the CREATE
 * batch and waits, returning false on any exception.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11073 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description { get { return @"CREATE PROCEDURE [cKeys].[GetCKeysToProgram] "; } }

        public override int SchemaVersion { get { return 11073; } }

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

                // The procedure lives in [cKeys] but reads dbo.CKeys by its explicit schema. With
                // default ANSI_NULLS, a NULL in ProgrammingInfo_Mode fails the <> 2 test, so such
                // rows are not listed. Example: a call with @IDInstallation 5 and @IDSystem 10
                // returns the IDs of undeleted keys at (5, 10) whose mode is not 2 and whose
                // CLIQIdentity_Group and CLIQIdentity_ID are both 0.
                sqlCommand += @"CREATE PROCEDURE [cKeys].[GetCKeysToProgram] 
   @IDInstallation int = -1,
    @IDSystem int = -1   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT ID FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
   And (ProgrammingInfo_Mode <> 2) And (CLIQIdentity_Group = 0) And (CLIQIdentity_ID = 0)
   
END;";

                #endregion SQL Reseller
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // This call only defines the procedure; no keys are read until the procedure
                // itself is executed.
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
