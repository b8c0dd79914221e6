/*
 * Schema update step 11032 creates systemCounters.GetNextSubMasterCKeyHwUID, which takes numbers
 * from the NextSubMasterCKeySecurityUID column of SystemCounters. This column is separate from the
 * CKey and master counters, so each sequence advances on its own. The class sends the DDL once and
 * reports the outcome as a bool, turning exceptions into false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [Guid("3A8F2113-9AE2-4FC8-A8D4-6AFBA28B8073")]
    public class Update11032 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// Derived on first access from the type's full name and cached; the same class always
        /// produces the same input.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"CREATE PROCEDURE [systemCounters].[GetNextSubMasterCKeyHwUID]";
        public override int SchemaVersion => 11032;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => (_ReleaseDateTime == default(DateTime)) ? _ReleaseDateTime = new DateTime(2016, 06, 03) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies every field shallowly, cached values included.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Guard: nothing is executed unless the connection passes the readiness check.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The column is incremented, the new value is taken in one statement, and then 1
                // is subtracted. A stored 41 becomes 42 and the caller receives 41. Calling it
                // again yields 42, so each call gets the next number in turn. A missing
                // SystemCounters row leaves the output NULL.
                const string strCommand = @"CREATE PROCEDURE [systemCounters].[GetNextSubMasterCKeyHwUID]   
   @IDInstallation int,
   @IDSystem int,      
   @NewCKeyHwUID int output
AS
BEGIN

   SET @NewCKeyHwUID = NULL
   UPDATE SystemCounters Set @NewCKeyHwUID = NextSubMasterCKeySecurityUID = NextSubMasterCKeySecurityUID + 1   WHERE (IDSystem = @IDSystem) AND (IDInstallation = @IDInstallation)
    SET @NewCKeyHwUID = @NewCKeyHwUID - 1
   
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Waits synchronously; a faulted task throws here and the catch returns false.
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
