/*
 * Adds a stored procedure that sets or clears the Deleted flag of one RemotePDs row, as one step
 * of a schema upgrade. The properties identify the step and its schema version. ApplyUpdate sends
 * the CREATE PROCEDURE script over the given connection, waits for it and turns any failure into
 * false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20039 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields...

        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin implementation (public overrided & implemented realization)...

        #region Propeties...

        /// <summary>
        /// Computed once from the DNS namespace and the type name, then served from _Guid on later
        /// reads.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create the stored proceudre [remotePDs].[SetDeleted]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20039;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Public actions...

        /// <summary>
        /// Shallow copy: cached field values travel with the clone.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready stops the update before any SQL runs; thrown
                // errors are caught below and become false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // The row is found by IDInstallation, IDSystem and ID together, and every
                // parameter defaults to 0, so a call that passes only @ID = 5 updates ID 5 under
                // installation 0 and system 0 and clears its flag. A key that matches nothing
                // changes no rows and raises no error.
                string _sCommand = @"CREATE PROCEDURE [remotePDs].[SetDeleted]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @ID int = 0,
   @Deleted bit = 0
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE RemotePDs SET Deleted = @Deleted 
   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, _sCommand);
                task.Wait();
                return task.Result;
            }
            catch { return false; }
        }
        #endregion

        #endregion
    }
}
