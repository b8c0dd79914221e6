/*
 * Schema update 6: when the connection is ready, it sends one CREATE PROCEDURE batch that adds
 * handOutInItems.GetPreviousHandOutInItemsByIDKey. That procedure returns the rows of the resolved
 * HandOutInItems table that match an installation, system and key and whose Active flag is 0.
 * ApplyUpdate blocks on the command task and returns that task's result, and it gives false when
 * the connection is not ready or anything throws.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00006 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // default(Guid) marks the ID as not yet built, so the namespace-and-type-name call
                // runs on the first read and later reads return the cached value.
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
                return "Create procedure GetPreviousHandOutInItemsByIDKey";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 6;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014,7,4);
                }
                return this._ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // String.Format only fills {0} with the resolved table name; any other brace
                    // in this text would make Format throw, which the catch turns into false.
                    string this_command = String.Format(@"CREATE PROCEDURE handOutInItems.GetPreviousHandOutInItemsByIDKey
    @IDInstallation int = 0,
    @IDSystem int = 0,
   @IDKey int = 0
AS     
    SET NOCOUNT ON;
    SELECT *
    FROM {0} 
    WHERE 
    (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDKey = @IDKey) AND (Active = 0);", DatabaseUtils.GetDBTableName("HandOutInItems"));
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
