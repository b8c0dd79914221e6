/*
 * Migration step that, on a ready connection, alters [Sessions].[SetSessionWorkingSystem] so it
 * also writes the WorkingSystemType column from a new tinyint @SystemType parameter, and reports
 * the outcome as a Boolean. ID and ReleaseDateTime are worked out on first read and cached in
 * private fields, while Description and SchemaVersion return constants.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;

    public class Update10884 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached step ID. default(Guid) means it has not been computed yet, so the getter fills it
        /// on first read from GuidUtils.Create with the DNS namespace value and this type's full
        /// name.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "Change the stored procedure [sessions].[SetSessionWorkingSystem] to handle the WorkingSystemType";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10884;
            }
        }

        /// <summary>
        /// Cached release date. default(DateTime) marks it as not yet set.
        /// </summary>
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 4, 28);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns false when the connection is not ready or when anything throws, including ALTER
        /// on a database where the procedure is missing. Otherwise it returns the Boolean from the
        /// ExecuteNonQuery task.
        /// </summary>
        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;


                // Updates every Sessions row with this user installation and user, not a single
                // session. An omitted @SystemType writes 0 over the stored type. With no matching
                // session nothing changes and no error is raised; NOCOUNT OFF lets ExecuteNonQuery
                // callers see 0 rows affected.
                var sCommand = @"ALTER PROCEDURE [Sessions].[SetSessionWorkingSystem] 
    @IDUserInstallation int = 0,
    @IDUser int = 0,
   @IDSystemInstallation int = 0,
   @IDSystem int = 0,
    @SystemType TinyInt = 0
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Sessions SET 
      WorkingSystemIDInstallation = @IDSystemInstallation,
        WorkingSystemIDSystem = @IDSystem,
        WorkingSystemType = @SystemType
          WHERE (IDInstallation = @IDUserInstallation) AND (IDUser = @IDUser)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sCommand);
                // Blocks the calling thread until the command finishes. A failure inside the task
                // is rethrown here and handled by the catch below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // The exception is discarded, so callers see only false and no reason.
                return false;
            }
        }


    }
}
