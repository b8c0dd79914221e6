/*
 * Schema update step 11030 creates systemCounters.GetNextCKeyHwUID, which hands out numbers from
 * the SystemCounters row of one installation and system. The class follows the same pattern as the
 * other steps. It checks the connection, runs the DDL batch synchronously and returns its bool
 * outcome. Failures, whether returned or thrown, all come back as false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [Guid("6C79D07E-1765-4E3B-9CE6-5546E04ACE8B")]
    public class Update11030 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// Computed from the type's full name on first read and kept in _Guid for later reads.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"CREATE PROCEDURE [systemCounters].[GetNextCKeyHwUID]";
        public override int SchemaVersion => 11030;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => (_ReleaseDateTime == default(DateTime)) ? _ReleaseDateTime = new DateTime(2016, 06, 03) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            // The copy is shallow, so the clone shares the cached ID and release date.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false early so no command is built for a connection that fails the
                // check.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // In a single UPDATE statement, NextCKeySecurityUID is incremented and the new
                // value is captured in the variable, then 1 is subtracted. The caller therefore
                // receives the value before the increment: a stored 5 becomes 6, and the output is
                // 5. If no row matches, the output stays NULL, and NULL - 1 is still NULL.
                const string strCommand = @"CREATE PROCEDURE [systemCounters].[GetNextCKeyHwUID]   
   @IDInstallation int,
   @IDSystem int,      
   @NewCKeyHwUID int output
AS
BEGIN

   SET @NewCKeyHwUID = NULL
   UPDATE SystemCounters Set @NewCKeyHwUID = NextCKeySecurityUID = NextCKeySecurityUID + 1   WHERE (IDSystem = @IDSystem) AND (IDInstallation = @IDInstallation)
    SET @NewCKeyHwUID = @NewCKeyHwUID - 1
   
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();
                // The bool from ExecuteNonQuery is passed through unchanged once the task
                // completes.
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
