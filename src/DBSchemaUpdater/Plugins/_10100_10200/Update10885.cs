/*
 * Registers schema step 10885, which creates the stored procedure
 * [keyAccesses].[GetKeyAccessesByID]. That procedure returns the Accesses column of the
 * dbo.KeyAccesses rows that match installation, system, key and key type. The ID and release date
 * are computed on first read and cached in fields. ApplyUpdate reports the outcome as a Boolean
 * instead of throwing.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;

    public class Update10885 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The empty Guid marks the value as not yet computed; the value is built from
                // DnsNamespace and the type's full name, then reused.
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "Create the store procedures [keyAccesses].[GetKeyAccessesByID]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10885;
            }
        }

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
            // Shallow copy, so the cached ID and release date carry over to the clone.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is executed when the connection is not ready; the step just reports
                // false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;


                // Every parameter defaults to 0, so a call that omits one filters that column on
                // 0.
                var sCommand = @"CREATE PROCEDURE [keyAccesses].[GetKeyAccessesByID]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @IDKey int = 0,
   @KeyType int = 0

AS
BEGIN
   SET NOCOUNT ON;
   SELECT Accesses FROM dbo.KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (IDKey = @IDKey)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sCommand);
                // Wait blocks until the command finishes; a faulted task throws here, and the
                // catch below turns that into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }


    }
}
