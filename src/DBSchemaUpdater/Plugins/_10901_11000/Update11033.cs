/*
 * Schema update step 11033 creates cKeys.SetCKeyCLIQIdentity, which writes the CLIQ identity group
 * and ID onto one CKeys row. The row is chosen by installation, system and key ID. ApplyUpdate
 * checks the connection, runs the batch, waits for it and returns its bool result, or false on any
 * exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [Guid("4F6BCD23-3FBF-422C-B14B-64D36966B5D7")]
    public class Update11033 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// Computed lazily from the type's full name, with default(Guid) marking the
        /// not-yet-computed state.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"CREATE PROCEDURE [cKeys].[SetCKeyCLIQIdentity]";
        public override int SchemaVersion => 11033;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => (_ReleaseDateTime == default(DateTime)) ? _ReleaseDateTime = new DateTime(2016, 06, 03) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            // The clone is shallow and carries the cached ID and the applied flags with it.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Stops with false before any SQL is sent when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The procedure returns nothing and has no output parameter. When no row matches
                // all three keys, the UPDATE changes nothing and raises no error. SET NOCOUNT OFF
                // keeps the row-count message, so a caller can tell 0 affected rows from 1. Both
                // columns are written together, so passing NULL for one parameter clears that
                // column.
                const string strCommand = @"CREATE PROCEDURE [cKeys].[SetCKeyCLIQIdentity]   
   @IDInstallation int,
   @IDSystem int,
   @IDCKey int,
   @CLIQIdentity_Group int,
   @CLIQIdentity_ID int
AS
BEGIN
   SET NOCOUNT OFF;

   UPDATE CKeys SET 
        CLIQIdentity_Group = @CLIQIdentity_Group,  
      CLIQIdentity_ID = @CLIQIdentity_ID        
      WHERE 
         (IDInstallation = @IDInstallation) AND
         (IDSystem = @IDSystem) AND
         (ID = @IDCKey)
   
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // The thread blocks here until the DDL batch has run.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #region IDatabaseUpdatePlugin

        bool IDatabaseUpdatePlugin.Applied
        {
            get => Applied;
            set => Applied = value;
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => AppliedDateTime;
            set => AppliedDateTime = value;
        } 
        #endregion
    }
}
