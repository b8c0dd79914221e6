using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Schema step 12: creates a procedure that hands out the next downloader ID.
    /// </summary>
    public class Update00012 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // A stable ID derived from the type name; renaming or moving the class changes
                    // it.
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
                return "Add the [counters.GetNextIDDownloader] stored procedure";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 12;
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
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // It increments the counter first and then returns the value minus one, so the
                    // caller gets the value held before the call. For example, with 1 stored, 2 is
                    // stored and 1 is returned. The UPDATE uses the resolved table name and outputs
                    // the value held before the increment in the same statement.
                    string this_command = String.Format(@"CREATE PROCEDURE [counters].[GetNextIDDownloader]
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextIDDownloader = NextIDDownloader + 1
   OUTPUT deleted.NextIDDownloader
END;", DatabaseUtils.GetDBTableName("Counters"));
                    var task = DatabaseUtils.ExecuteNonQuery(connection, this_command);
                    // Blocks until the CREATE completes.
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
