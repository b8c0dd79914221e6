/*
 * Registers a schema update that redefines the procedure listing the non-deleted Downloaders of
 * one type, so that its rows come back ordered by ID. Like the other updates, it exposes an ID and
 * a release date that are cached on first read. It applies one SQL batch synchronously and returns
 * false when the connection is not ready or the batch throws.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00246 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Stays Guid.Empty until ID is first read.
        /// </summary>
        private Guid _Guid;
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
            get { return "Edit Stored Procedure [downloaders].[GetDownloadersByType] to get them sorted by ID "; }
        }

        public override int SchemaVersion
        {
            get { return 246; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 8, 19);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // ALTER PROCEDURE needs the procedure to exist already; otherwise the batch fails
                // and ApplyUpdate returns false. A call that leaves out @DownloaderType uses type
                // 0. Rows whose Deleted value is anything other than 0 are left out.
                string sql = string.Format(@"ALTER PROCEDURE [downloaders].[GetDownloadersByType]
@DownloaderType int = 0
AS
BEGIN
SET NOCOUNT ON;
   SELECT * FROM dbo.Downloaders WHERE (DownloaderType = @DownloaderType) AND (Deleted = 0) ORDER BY ID
END;");

                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
            }
            return false;
        }
    }
}
