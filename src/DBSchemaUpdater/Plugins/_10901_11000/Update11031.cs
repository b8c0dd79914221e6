/*
 * Schema update step 11031 creates systemCounters.GetNextMasterCKeyHwUID, a counter procedure over
 * the NextMasterCKeySecurityUID column of SystemCounters. It works the same way as the CKey
 * counter step but uses its own column, so the two sequences advance independently. ApplyUpdate
 * runs the batch synchronously on a connection that passes the readiness check and maps exceptions
 * to false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [Guid("61D1A979-57C3-4A84-B54C-69EB2CA0A7A3")]
    public class Update11031 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// This is a lazily cached ID: the first read derives it from the type name, and later
        /// reads return the stored field.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"CREATE PROCEDURE [systemCounters].[GetNextMasterCKeyHwUID]";
        public override int SchemaVersion => 11031;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => (_ReleaseDateTime == default(DateTime)) ? _ReleaseDateTime = new DateTime(2016, 06, 03) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy, including the base class's Applied and AppliedDateTime state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready yields false without executing anything.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The increment and the capture happen in the same UPDATE, and the later
                // subtraction returns the pre-increment value. For example, a stored 0 becomes 1
                // and the caller gets 0. Only the row matching both IDSystem and IDInstallation is
                // touched. With no such row the output remains NULL.
                const string strCommand = @"CREATE PROCEDURE [systemCounters].[GetNextMasterCKeyHwUID]   
   @IDInstallation int,
   @IDSystem int,      
   @NewCKeyHwUID int output
AS
BEGIN

   SET @NewCKeyHwUID = NULL
   UPDATE SystemCounters Set @NewCKeyHwUID = NextMasterCKeySecurityUID = NextMasterCKeySecurityUID + 1   WHERE (IDSystem = @IDSystem) AND (IDInstallation = @IDInstallation)
    SET @NewCKeyHwUID = @NewCKeyHwUID - 1
   
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Blocks until the server finishes; an exception from the task is handled by the
                // catch.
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
