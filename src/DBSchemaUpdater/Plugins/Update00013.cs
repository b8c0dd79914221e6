/*
 * Schema update 13: replaces the body of adminTool.SetInitialCounters through ALTER PROCEDURE, so
 * the seeding insert into the resolved Counters table also fills NextIDDownloader. ApplyUpdate
 * runs the command only on a ready connection and waits for it. A connection that is not ready, or
 * any exception, gives false.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00013 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        private DateTime _ReleaseDateTime;
        public override string Description
        {
            get
            {
                return "Change the [adminTool.SetInitialCounters] stored procedure so it sets the NextIDDownloader field too";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 13;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014,7,9);
                }
                return this._ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone gives a shallow copy that also carries over the ID and release date
            // already cached on this instance.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // The insert names the NextIDDownloader column added by schema version 11, so
                    // that update must already be applied. Each call of the procedure adds one new
                    // row with all three counters at 1 rather than resetting an existing row.
                    string this_command = String.Format(@"ALTER PROCEDURE [adminTool].[SetInitialCounters]
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO {0} (NextIDInstallation, NextIDUser, NextIDDownloader) VALUES (1, 1, 1)
END;", DatabaseUtils.GetDBTableName("Counters"));
                    var task = DatabaseUtils.ExecuteNonQuery(connection, this_command);
                    task.Wait();
                    return task.Result;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
