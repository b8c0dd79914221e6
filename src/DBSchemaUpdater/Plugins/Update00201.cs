/*
 * Schema update 201: redefines downloaders.GetDownloadersByType with ALTER PROCEDURE so it returns
 * only downloaders of the requested type whose Deleted flag is 0. The table is named directly as
 * dbo.Downloaders rather than resolved through GetDBTableName, and the SQL text is used verbatim
 * without String.Format. ApplyUpdate waits for the command and returns its result, or false on an
 * unready connection or an exception.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00201 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Add the Deleted control when selecting the downloaders";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 201;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014,8,7);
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
                    // With @DownloaderType left at its default of 0, the procedure returns the
                    // non-deleted downloaders of type 0; rows whose Deleted is not 0 no longer
                    // appear in any result.
                    string this_command = @"ALTER PROCEDURE [downloaders].[GetDownloadersByType]
@DownloaderType int = 0
AS
BEGIN
SET NOCOUNT ON;
   SELECT * FROM dbo.Downloaders WHERE (DownloaderType = @DownloaderType) AND (Deleted = 0)
END;";
                    var task = DatabaseUtils.ExecuteNonQuery(connection, this_command);
                    task.Wait();
                    // Result is read only after Wait, so the task is already complete here and
                    // reading it does not block again.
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
